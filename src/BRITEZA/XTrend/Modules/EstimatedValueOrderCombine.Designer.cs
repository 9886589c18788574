namespace BRITEZA.XTrend.Modules
{
    partial class EstimatedValueOrderCombine
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.estimateOrderGridView = new BRITEZA.XTrend.Modules.EstimateOrderGridView();
            this.jPanelTitle = new System.Windows.Forms.Panel();
            this.estimateOrderSearchItem = new BRITEZA.XTrend.Modules.EstimateOrderSearchItem();
            this.jButtonToolbar = new BRITEZA.XTrend.Modules.JButtonToolbar();
            this.jTableLayoutPanel.SuspendLayout();
            this.jPanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.estimateOrderGridView, 0, 1);
            this.jTableLayoutPanel.Controls.Add(this.jPanelTitle, 0, 0);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(770, 491);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // estimateOrderGridView
            // 
            this.estimateOrderGridView.BackColor = System.Drawing.SystemColors.Control;
            this.estimateOrderGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.estimateOrderGridView.Location = new System.Drawing.Point(0, 25);
            this.estimateOrderGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.estimateOrderGridView.Name = "estimateOrderGridView";
            this.estimateOrderGridView.Size = new System.Drawing.Size(767, 463);
            this.estimateOrderGridView.TabIndex = 2;
            // 
            // jPanelTitle
            // 
            this.jPanelTitle.BackColor = System.Drawing.SystemColors.Control;
            this.jPanelTitle.Controls.Add(this.estimateOrderSearchItem);
            this.jPanelTitle.Controls.Add(this.jButtonToolbar);
            this.jPanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.jPanelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.jPanelTitle.Name = "jPanelTitle";
            this.jPanelTitle.Size = new System.Drawing.Size(770, 25);
            this.jPanelTitle.TabIndex = 3;
            // 
            // estimateOrderSearchItem
            // 
            this.estimateOrderSearchItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.estimateOrderSearchItem.BackColor = System.Drawing.SystemColors.Control;
            this.estimateOrderSearchItem.CboIndustryVisible = false;
            this.estimateOrderSearchItem.Location = new System.Drawing.Point(400, -1);
            this.estimateOrderSearchItem.Margin = new System.Windows.Forms.Padding(0);
            this.estimateOrderSearchItem.Name = "estimateOrderSearchItem";
            this.estimateOrderSearchItem.Size = new System.Drawing.Size(370, 24);
            this.estimateOrderSearchItem.TabIndex = 4;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(0, 6);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(770, 19);
            this.jButtonToolbar.TabIndex = 3;
            this.jButtonToolbar.Tags = null;
            // 
            // EstimatedValueOrderCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EstimatedValueOrderCombine";
            this.Size = new System.Drawing.Size(770, 491);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jPanelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private EstimateOrderGridView estimateOrderGridView;
        private System.Windows.Forms.Panel jPanelTitle;
        private BRITEZA.XTrend.Modules.JButtonToolbar jButtonToolbar;
        private EstimateOrderSearchItem estimateOrderSearchItem;
    }
}
