namespace BRITEZA.XTrend.Modules
{
    partial class IndividualViewport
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
            this.homePageSearchItem = new BRITEZA.XTrend.Modules.HomePageSearchItem();
            this.jTableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.navDVReport = new BRITEZA.XTrend.Modules.NavigationDataGridView();
            this.CellProfitForcastStatisticView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
            this.ProfitAbilityView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
            this.InvestRatingView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
            this.marketView = new BRITEZA.XTrend.Modules.NavigationDataGridView();
            this.InvestRatingZonglanView = new BRITEZA.XTrend.Modules.NavigationListView();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.profitPerShareDiagram = new BRITEZA.XTrend.Modules.ProfitPerShareDiagram();
            this.investGradeDiagram = new BRITEZA.XTrend.Modules.InvestGradeDiagram();
            this.dynamicPEList = new BRITEZA.XTrend.Modules.DynamicPEList();
            this.jTableLayoutPanel.SuspendLayout();
            this.jTableLayoutPanelMain.SuspendLayout();
            this.jTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.homePageSearchItem, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.jTableLayoutPanelMain, 0, 1);
            this.jTableLayoutPanel.Controls.Add(this.jTableLayoutPanel1, 0, 2);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 3;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(969, 738);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // homePageSearchItem
            // 
            this.homePageSearchItem.BackColor = System.Drawing.SystemColors.Control;
            this.homePageSearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.homePageSearchItem.Location = new System.Drawing.Point(3, 3);
            this.homePageSearchItem.Name = "homePageSearchItem";
            this.homePageSearchItem.Size = new System.Drawing.Size(963, 29);
            this.homePageSearchItem.TabIndex = 0;
            // 
            // jTableLayoutPanelMain
            // 
            this.jTableLayoutPanelMain.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanelMain.ColumnCount = 2;
            this.jTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jTableLayoutPanelMain.Controls.Add(this.navDVReport, 0, 0);
            this.jTableLayoutPanelMain.Controls.Add(this.CellProfitForcastStatisticView, 1, 0);
            this.jTableLayoutPanelMain.Controls.Add(this.ProfitAbilityView, 0, 1);
            this.jTableLayoutPanelMain.Controls.Add(this.InvestRatingView, 1, 1);
            this.jTableLayoutPanelMain.Controls.Add(this.marketView, 1, 2);
            this.jTableLayoutPanelMain.Controls.Add(this.InvestRatingZonglanView, 0, 2);
            this.jTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanelMain.Location = new System.Drawing.Point(3, 38);
            this.jTableLayoutPanelMain.Name = "jTableLayoutPanelMain";
            this.jTableLayoutPanelMain.RowCount = 3;
            this.jTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.jTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.jTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.jTableLayoutPanelMain.Size = new System.Drawing.Size(963, 450);
            this.jTableLayoutPanelMain.TabIndex = 1;
            // 
            // navDVReport
            // 
            this.navDVReport.AutoSize = true;
            this.navDVReport.BackColor = System.Drawing.SystemColors.Window;
            this.navDVReport.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.navDVReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navDVReport.DV = null;
            this.navDVReport.HeaderVisible = true;
            this.navDVReport.Location = new System.Drawing.Point(1, 1);
            this.navDVReport.Margin = new System.Windows.Forms.Padding(1);
            this.navDVReport.Name = "navDVReport";
            this.navDVReport.NavigationName = "相关研究报告";
            this.navDVReport.ShowLinkMore = true;
            this.navDVReport.Size = new System.Drawing.Size(479, 133);
            this.navDVReport.TabIndex = 0;
            this.navDVReport.OnNavigationClick += new System.EventHandler(this.navDVReport_OnNavigationClick);
            // 
            // CellProfitForcastStatisticView
            // 
            this.CellProfitForcastStatisticView.AutoSize = true;
            this.CellProfitForcastStatisticView.BackColor = System.Drawing.SystemColors.Window;
            this.CellProfitForcastStatisticView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CellProfitForcastStatisticView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CellProfitForcastStatisticView.DV = null;
            this.CellProfitForcastStatisticView.HeaderVisible = true;
            this.CellProfitForcastStatisticView.Location = new System.Drawing.Point(482, 1);
            this.CellProfitForcastStatisticView.Margin = new System.Windows.Forms.Padding(1);
            this.CellProfitForcastStatisticView.Name = "CellProfitForcastStatisticView";
            this.CellProfitForcastStatisticView.NavigationName = "label1";
            this.CellProfitForcastStatisticView.ShowLinkMore = false;
            this.CellProfitForcastStatisticView.Size = new System.Drawing.Size(480, 133);
            this.CellProfitForcastStatisticView.TabIndex = 6;
            // 
            // ProfitAbilityView
            // 
            this.ProfitAbilityView.AutoSize = true;
            this.ProfitAbilityView.BackColor = System.Drawing.SystemColors.Window;
            this.ProfitAbilityView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ProfitAbilityView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProfitAbilityView.DV = null;
            this.ProfitAbilityView.HeaderVisible = true;
            this.ProfitAbilityView.Location = new System.Drawing.Point(1, 136);
            this.ProfitAbilityView.Margin = new System.Windows.Forms.Padding(1);
            this.ProfitAbilityView.Name = "ProfitAbilityView";
            this.ProfitAbilityView.NavigationName = "label1";
            this.ProfitAbilityView.ShowLinkMore = false;
            this.ProfitAbilityView.Size = new System.Drawing.Size(479, 133);
            this.ProfitAbilityView.TabIndex = 7;
            // 
            // InvestRatingView
            // 
            this.InvestRatingView.AutoSize = true;
            this.InvestRatingView.BackColor = System.Drawing.SystemColors.Window;
            this.InvestRatingView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.InvestRatingView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvestRatingView.DV = null;
            this.InvestRatingView.HeaderVisible = true;
            this.InvestRatingView.Location = new System.Drawing.Point(482, 136);
            this.InvestRatingView.Margin = new System.Windows.Forms.Padding(1);
            this.InvestRatingView.Name = "InvestRatingView";
            this.InvestRatingView.NavigationName = "label1";
            this.InvestRatingView.ShowLinkMore = false;
            this.InvestRatingView.Size = new System.Drawing.Size(480, 133);
            this.InvestRatingView.TabIndex = 8;
            // 
            // marketView
            // 
            this.marketView.AutoSize = true;
            this.marketView.BackColor = System.Drawing.SystemColors.Window;
            this.marketView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.marketView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketView.DV = null;
            this.marketView.HeaderVisible = false;
            this.marketView.Location = new System.Drawing.Point(482, 271);
            this.marketView.Margin = new System.Windows.Forms.Padding(1);
            this.marketView.Name = "marketView";
            this.marketView.NavigationName = "label1";
            this.marketView.ShowLinkMore = false;
            this.marketView.Size = new System.Drawing.Size(480, 178);
            this.marketView.TabIndex = 10;
            // 
            // InvestRatingZonglanView
            // 
            this.InvestRatingZonglanView.BackColor = System.Drawing.SystemColors.Control;
            this.InvestRatingZonglanView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvestRatingZonglanView.DV = null;
            this.InvestRatingZonglanView.HeaderVisible = false;
            this.InvestRatingZonglanView.Location = new System.Drawing.Point(3, 273);
            this.InvestRatingZonglanView.Name = "InvestRatingZonglanView";
            this.InvestRatingZonglanView.NavigationName = "label1";
            this.InvestRatingZonglanView.Size = new System.Drawing.Size(475, 174);
            this.InvestRatingZonglanView.TabIndex = 11;
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jTableLayoutPanel1.ColumnCount = 3;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.jTableLayoutPanel1.Controls.Add(this.profitPerShareDiagram, 0, 0);
            this.jTableLayoutPanel1.Controls.Add(this.investGradeDiagram, 1, 0);
            this.jTableLayoutPanel1.Controls.Add(this.dynamicPEList, 2, 0);
            this.jTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(3, 494);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 1;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(963, 241);
            this.jTableLayoutPanel1.TabIndex = 3;
            // 
            // profitPerShareDiagram
            // 
            this.profitPerShareDiagram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.profitPerShareDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profitPerShareDiagram.Location = new System.Drawing.Point(3, 3);
            this.profitPerShareDiagram.Name = "profitPerShareDiagram";
            this.profitPerShareDiagram.RemotingService = null;
            this.profitPerShareDiagram.SecurityID = "";
            this.profitPerShareDiagram.Size = new System.Drawing.Size(321, 235);
            this.profitPerShareDiagram.TabIndex = 0;
            // 
            // investGradeDiagram
            // 
            this.investGradeDiagram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.investGradeDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.investGradeDiagram.Location = new System.Drawing.Point(330, 3);
            this.investGradeDiagram.Name = "investGradeDiagram";
            this.investGradeDiagram.RemotingService = null;
            this.investGradeDiagram.SecurityID = "";
            this.investGradeDiagram.Size = new System.Drawing.Size(311, 235);
            this.investGradeDiagram.TabIndex = 1;
            // 
            // dynamicPEList
            // 
            this.dynamicPEList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.dynamicPEList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dynamicPEList.Location = new System.Drawing.Point(647, 3);
            this.dynamicPEList.Name = "dynamicPEList";
            this.dynamicPEList.RemotingService = null;
            this.dynamicPEList.SecurityID = "";
            this.dynamicPEList.Size = new System.Drawing.Size(313, 235);
            this.dynamicPEList.TabIndex = 2;
            // 
            // IndividualViewport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Name = "IndividualViewport";
            this.Size = new System.Drawing.Size(969, 738);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jTableLayoutPanelMain.ResumeLayout(false);
            this.jTableLayoutPanelMain.PerformLayout();
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private HomePageSearchItem homePageSearchItem;
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanelMain;
        private BRITEZA.XTrend.Modules.NavigationDataGridView navDVReport;
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private ProfitPerShareDiagram profitPerShareDiagram;
        private InvestGradeDiagram investGradeDiagram;
        private DynamicPEList dynamicPEList;
        private BRITEZA.XTrend.Modules.NavigationDataGridView CellProfitForcastStatisticView;
        private BRITEZA.XTrend.Modules.NavigationDataGridView ProfitAbilityView;
        private BRITEZA.XTrend.Modules.NavigationDataGridView InvestRatingView;
        private BRITEZA.XTrend.Modules.NavigationDataGridView marketView;
        private BRITEZA.XTrend.Modules.NavigationListView InvestRatingZonglanView;
    }
}
