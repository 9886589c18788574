namespace BRITEZA.XTrend.Modules
{
    partial class GroupOfStockFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupsOfStock = new GroupsOfStock();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.jButtonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupsOfStock
            // 
            this.groupsOfStock.Location = new System.Drawing.Point(3, 2);
            this.groupsOfStock.Name = "groupsOfStock";
            this.groupsOfStock.Size = new System.Drawing.Size(326, 184);
            this.groupsOfStock.TabIndex = 0;
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Location = new System.Drawing.Point(1, 195);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(125, 12);
            this.jLabel1.TabIndex = 1;
            this.jLabel1.Text = "双击查看所属板块股票";
            this.jLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jLabel1.Visible = false;
            // 
            // jButtonClose
            // 
            this.jButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.jButtonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonClose.Location = new System.Drawing.Point(254, 190);
            this.jButtonClose.Name = "jButtonClose";
            this.jButtonClose.Size = new System.Drawing.Size(75, 23);
            this.jButtonClose.TabIndex = 2;
            this.jButtonClose.Text = "关闭";
            this.jButtonClose.UseVisualStyleBackColor = false;
            this.jButtonClose.Click += new System.EventHandler(this.jButtonClose_Click);
            // 
            // GroupOfStockFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 226);
            this.Controls.Add(this.jButtonClose);
            this.Controls.Add(this.jLabel1);
            this.Controls.Add(this.groupsOfStock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(340, 250);
            this.MinimumSize = new System.Drawing.Size(340, 250);
            this.Name = "GroupOfStockFrm";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GroupsOfStock groupsOfStock;
        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.Button jButtonClose;
    }
}
