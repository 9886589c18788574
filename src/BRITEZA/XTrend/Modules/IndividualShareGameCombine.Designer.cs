namespace BRITEZA.XTrend.Modules
{
    partial class IndividualShareGameCombine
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.multiDataGridView = new JDataGridView();
            this.IndividualSecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndividualSecurityExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndividualSecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndividualIndustry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrganizationGoalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoalUpVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoalUpRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainBuyRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainBuyedRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainSellRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainSelledRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jCategory = new JNavCategory();
            this.jSplitContainer = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.jWebBrowser = new BRITEZA.XTrend.Controls.JWebBrowser();
            this.jTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).BeginInit();
            this.jSplitContainer.Panel1.SuspendLayout();
            this.jSplitContainer.Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.multiDataGridView, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.jCategory, 0, 1);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(774, 400);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // multiDataGridView
            // 
            this.multiDataGridView.AllowUserToAddRows = false;
            this.multiDataGridView.AllowUserToDeleteRows = false;
            this.multiDataGridView.AllowUserToResizeColumns = false;
            this.multiDataGridView.AllowUserToResizeRows = false;
            this.multiDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.multiDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.multiDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.multiDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.multiDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.multiDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IndividualSecurityId,
            this.IndividualSecurityExchange,
            this.IndividualSecurityName,
            this.IndividualIndustry,
            this.OrganizationGoalPrice,
            this.GoalUpVolume,
            this.GoalUpRange,
            this.MainBuyRate,
            this.MainBuyedRate,
            this.MainSellRate,
            this.MainSelledRate});
            this.multiDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiDataGridView.EnableHeadersVisualStyles = false;
            this.multiDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.multiDataGridView.Location = new System.Drawing.Point(0, 0);
            this.multiDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.multiDataGridView.MultiSelect = false;
            this.multiDataGridView.Name = "multiDataGridView";
            this.multiDataGridView.ReadOnly = true;
            this.multiDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.multiDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.multiDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.multiDataGridView.RowTemplate.Height = 23;
            this.multiDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.multiDataGridView.Size = new System.Drawing.Size(774, 380);
            this.multiDataGridView.TabIndex = 5;
            this.multiDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.multiDataGridView_RowEnter);
            this.multiDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.multiDataGridView_CellMouseDown);
            this.multiDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.multiDataGridView_CellFormatting);
            this.multiDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.multiDataGridView_CellMouseDoubleClick);
            // 
            // IndividualSecurityId
            // 
            this.IndividualSecurityId.Frozen = true;
            this.IndividualSecurityId.HeaderText = "股票代码";
            this.IndividualSecurityId.MinimumWidth = 80;
            this.IndividualSecurityId.Name = "IndividualSecurityId";
            this.IndividualSecurityId.ReadOnly = true;
            this.IndividualSecurityId.Width = 80;
            // 
            // IndividualSecurityExchange
            // 
            this.IndividualSecurityExchange.Frozen = true;
            this.IndividualSecurityExchange.HeaderText = "交易所";
            this.IndividualSecurityExchange.Name = "IndividualSecurityExchange";
            this.IndividualSecurityExchange.ReadOnly = true;
            this.IndividualSecurityExchange.Visible = false;
            // 
            // IndividualSecurityName
            // 
            this.IndividualSecurityName.Frozen = true;
            this.IndividualSecurityName.HeaderText = "股票名称";
            this.IndividualSecurityName.MinimumWidth = 100;
            this.IndividualSecurityName.Name = "IndividualSecurityName";
            this.IndividualSecurityName.ReadOnly = true;
            // 
            // IndividualIndustry
            // 
            this.IndividualIndustry.Frozen = true;
            this.IndividualIndustry.HeaderText = "所属行业";
            this.IndividualIndustry.MinimumWidth = 220;
            this.IndividualIndustry.Name = "IndividualIndustry";
            this.IndividualIndustry.ReadOnly = true;
            this.IndividualIndustry.Width = 220;
            // 
            // OrganizationGoalPrice
            // 
            this.OrganizationGoalPrice.HeaderText = "机构目标价格（元）";
            this.OrganizationGoalPrice.MinimumWidth = 150;
            this.OrganizationGoalPrice.Name = "OrganizationGoalPrice";
            this.OrganizationGoalPrice.ReadOnly = true;
            this.OrganizationGoalPrice.Width = 150;
            // 
            // GoalUpVolume
            // 
            this.GoalUpVolume.HeaderText = "目标增量（元）";
            this.GoalUpVolume.MinimumWidth = 150;
            this.GoalUpVolume.Name = "GoalUpVolume";
            this.GoalUpVolume.ReadOnly = true;
            this.GoalUpVolume.Width = 150;
            // 
            // GoalUpRange
            // 
            this.GoalUpRange.HeaderText = "目标涨幅（%）";
            this.GoalUpRange.MinimumWidth = 150;
            this.GoalUpRange.Name = "GoalUpRange";
            this.GoalUpRange.ReadOnly = true;
            this.GoalUpRange.Width = 150;
            // 
            // MainBuyRate
            // 
            this.MainBuyRate.HeaderText = "主力主买占比（%）";
            this.MainBuyRate.MinimumWidth = 150;
            this.MainBuyRate.Name = "MainBuyRate";
            this.MainBuyRate.ReadOnly = true;
            this.MainBuyRate.Width = 150;
            // 
            // MainBuyedRate
            // 
            this.MainBuyedRate.HeaderText = "主力被买占比（%）";
            this.MainBuyedRate.MinimumWidth = 150;
            this.MainBuyedRate.Name = "MainBuyedRate";
            this.MainBuyedRate.ReadOnly = true;
            this.MainBuyedRate.Width = 150;
            // 
            // MainSellRate
            // 
            this.MainSellRate.HeaderText = "主力主卖占比（%）";
            this.MainSellRate.MinimumWidth = 150;
            this.MainSellRate.Name = "MainSellRate";
            this.MainSellRate.ReadOnly = true;
            this.MainSellRate.Width = 150;
            // 
            // MainSelledRate
            // 
            this.MainSelledRate.HeaderText = "主力被卖占比（%）";
            this.MainSelledRate.MinimumWidth = 150;
            this.MainSelledRate.Name = "MainSelledRate";
            this.MainSelledRate.ReadOnly = true;
            this.MainSelledRate.Width = 150;
            // 
            // jCategory
            // 
            this.jCategory.BackColor = System.Drawing.SystemColors.Control;
            this.jCategory.CategoryShowType = 0;
            this.jCategory.Location = new System.Drawing.Point(3, 383);
            this.jCategory.Name = "jCategory";
            this.jCategory.Size = new System.Drawing.Size(333, 14);
            this.jCategory.TabIndex = 6;
            // 
            // jSplitContainer
            // 
            this.jSplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.jSplitContainer.Name = "jSplitContainer";
            this.jSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // jSplitContainer.Panel1
            // 
            this.jSplitContainer.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.jSplitContainer.Panel1.Controls.Add(this.jTableLayoutPanel);
            this.jSplitContainer.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jSplitContainer.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer.Panel1.Name = "panel1";
            this.jSplitContainer.Panel1.Size = new System.Drawing.Size(774, 400);
            this.jSplitContainer.Panel1.TabIndex = 0;
            // 
            // jSplitContainer.Panel2
            // 
            this.jSplitContainer.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.jSplitContainer.Panel2.Controls.Add(this.jWebBrowser);
            this.jSplitContainer.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer.Panel2.Location = new System.Drawing.Point(0, 406);
            this.jSplitContainer.Panel2.Name = "panel2";
            this.jSplitContainer.Panel2.Size = new System.Drawing.Size(774, 86);
            this.jSplitContainer.Panel2.TabIndex = 0;
            this.jSplitContainer.Size = new System.Drawing.Size(774, 492);
            this.jSplitContainer.SplitterDistance = 400;
            this.jSplitContainer.TabIndex = 1;
            this.jSplitContainer.Text = "jSplitContainer1";
            this.jSplitContainer.SizeChanged += new System.EventHandler(this.jSplitContainer_SizeChanged);
            // 
            // jWebBrowser
            // 
            this.jWebBrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.jWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.jWebBrowser.Name = "jWebBrowser";
            this.jWebBrowser.ScrollBarsEnabled = true;
            this.jWebBrowser.Size = new System.Drawing.Size(774, 86);
            this.jWebBrowser.TabIndex = 8;
            // 
            // IndividualShareGameCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jSplitContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IndividualShareGameCombine";
            this.Size = new System.Drawing.Size(774, 492);
            this.jTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).EndInit();
            this.jSplitContainer.Panel1.ResumeLayout(false);
            this.jSplitContainer.Panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private JNavCategory jCategory;
        private BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer jSplitContainer;
        private BRITEZA.XTrend.Controls.JWebBrowser jWebBrowser;
        private JDataGridView multiDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndividualSecurityId;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndividualSecurityExchange;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndividualSecurityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndividualIndustry;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrganizationGoalPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoalUpVolume;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoalUpRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn MainBuyRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn MainBuyedRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn MainSellRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn MainSelledRate;
    }
}
