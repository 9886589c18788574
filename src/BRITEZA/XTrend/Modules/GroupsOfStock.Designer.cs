namespace BRITEZA.XTrend.Modules
{
    partial class GroupsOfStock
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
            this.jListView1 = new System.Windows.Forms.ListView();
            this.chGroupName = new System.Windows.Forms.ColumnHeader();
            this.chGroupCategory = new System.Windows.Forms.ColumnHeader();
            this.chNumOfStocks = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // jListView1
            // 
            this.jListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chGroupName,
            this.chGroupCategory,
            this.chNumOfStocks});
            this.jListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jListView1.Location = new System.Drawing.Point(0, 0);
            this.jListView1.Name = "jListView1";
            this.jListView1.Size = new System.Drawing.Size(301, 178);
            this.jListView1.TabIndex = 0;
            this.jListView1.UseCompatibleStateImageBehavior = false;
            this.jListView1.View = System.Windows.Forms.View.Details;
            this.jListView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.jListView1_MouseDoubleClick);
            // 
            // chGroupName
            // 
            this.chGroupName.Text = "板块名称";
            this.chGroupName.Width = 92;
            // 
            // chGroupCategory
            // 
            this.chGroupCategory.Text = "板块类别";
            this.chGroupCategory.Width = 96;
            // 
            // chNumOfStocks
            // 
            this.chNumOfStocks.Text = "股票数";
            this.chNumOfStocks.Width = 99;
            // 
            // GroupsOfStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jListView1);
            this.Name = "GroupsOfStock";
            this.Size = new System.Drawing.Size(301, 178);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView jListView1;
        private System.Windows.Forms.ColumnHeader chGroupName;
        private System.Windows.Forms.ColumnHeader chGroupCategory;
        private System.Windows.Forms.ColumnHeader chNumOfStocks;
    }
}
