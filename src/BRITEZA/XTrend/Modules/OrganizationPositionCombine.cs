/*
 * Shows five ranked institutional-holding lists for a single date in one grid, switched by a
 * five-button toolbar. OnInitView reads the latest date from the remote service into `tvDate`,
 * shows it in the label, and loads the first list. Each toolbar click starts a remote fetch
 * through Utility.ExecuteAsync with that stored date. The fetch writes the shared field `dt`, and
 * its completion binds it, hides column 1 and sets Fill sizing. There is no date picker, so
 * changing the date means running OnInitView again.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BRITEZA.RENRILIN.Remoting;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using Functions = BRITEZA.XTrend.Data.Functions;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Shows five ranked institutional-holding lists, one per toolbar item, all for the date loaded
    /// at InitView.
    /// </summary>
    [SmartPart]
    [CombineInfo("博弈面 -- 机构持仓")]
    public class OrganizationPositionCombine : JobView
    {
        /// <summary>
        /// Every fetch writes this one field, and each completion binds whatever the field holds
        /// when that completion runs.
        /// </summary>
        private DataTable dt;

        private TableLayoutPanel jTableLayoutPanel;
        /// <summary>
        /// The single grid for all five lists; each fetch replaces its DataView.
        /// </summary>
        private FundGridView fundGridView;
        private TableLayoutPanel jTableLayoutPanelTitle;
        private Label lblDate;
        private JButtonToolbar jButtonToolbar;

        /// <summary>
        /// Stays -1 until OnInitView sets it, so a toolbar click before that sends -1 to the
        /// service.
        /// </summary>
        private int tvDate = -1;

        /// <summary>
        /// InitializeComponent runs first because it creates the toolbar and sets its Items to
        /// null; the labels and Init come after it.
        /// </summary>
        public OrganizationPositionCombine()
        {
            InitializeComponent();

            // The order of these labels defines the case numbers below. Case n loads the list
            // named by Items[n].
            this.jButtonToolbar.Items = new string[] { "机构重仓前30名", "机构增仓前30名", "机构减仓前30名", "机构控盘度前30名", "机构控盘度后30" };
            this.jButtonToolbar.Init();

            this.jButtonToolbar.ItemClick += (sender, e) =>
                {
                    // An index outside 0–4 matches no case, so the grid keeps its current list.
                    switch (e.Index)
                    {
                        case 0:
                            {
                                // The service is passed only `tvDate`, so every list shares the
                                // date shown in lblDate.
                                Utility.ExecuteAsync(() =>
                                {
                                    dt = RemotingService.GetStaticsAnalysis().GetOrganizationHeavyStockList(tvDate);
                                }, () =>
                                {
                                    fundGridView.DV = new DataView(dt);
                                    // Set after DV so it applies to the columns of the newly bound
                                    // table; the table needs at least two columns.
                                    fundGridView.Columns[1].Visible = false;
                                    // Fill spreads these fixed 30-row lists across the width,
                                    // unlike AllCells in the net fund view.
                                    fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }, fundGridView);
                            }
                            break;
                        case 1:
                            {
                                Utility.ExecuteAsync(() =>
                                {
                                    // true loads the list labelled as added positions; case 2
                                    // passes false for reduced positions.
                                    dt = RemotingService.GetStaticsAnalysis().GetOrganizationAddStockList(tvDate, true);
                                }, () =>
                                {
                                    fundGridView.DV = new DataView(dt);
                                    fundGridView.Columns[1].Visible = false;
                                    fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }, fundGridView);
                            }
                            break;
                        case 2:
                            {
                                Utility.ExecuteAsync(() =>
                                {
                                    dt = RemotingService.GetStaticsAnalysis().GetOrganizationAddStockList(tvDate, false);
                                }, () =>
                                {
                                    fundGridView.DV = new DataView(dt);
                                    fundGridView.Columns[1].Visible = false;
                                    fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }, fundGridView);
                            }
                            break;
                        case 3:
                            {
                                Utility.ExecuteAsync(() =>
                                {
                                    // true goes with the top-30 control label; case 4 passes false
                                    // for the bottom-30 label.
                                    dt = RemotingService.GetStaticsAnalysis().GetOrganizationControlStockList(tvDate, true);
                                }, () =>
                                {
                                    fundGridView.DV = new DataView(dt);
                                    fundGridView.Columns[1].Visible = false;
                                    fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }, fundGridView);
                            }
                            break;
                        case 4:
                            {
                                Utility.ExecuteAsync(() =>
                                {
                                    dt = RemotingService.GetStaticsAnalysis().GetOrganizationControlStockList(tvDate, false);
                                }, () =>
                                {
                                    fundGridView.DV = new DataView(dt);
                                    fundGridView.Columns[1].Visible = false;
                                    fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }, fundGridView);
                            }
                            break;
                    }
                };
        }

        /// <summary>
        /// The event broker delivers every InitView publication here.
        /// </summary>
        [EventSubscription(EventTopicNames.InitView)]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Reacts only when the InitView target ID is this type's full name.
            if (e.Data.ID == this.GetType().FullName)
            {
                //获取数据源
                tvDate = RemotingService.GetStaticsAnalysis().GetTopviewLastDate();
                // Reading tvDate here, before any fetch, makes the label and every later list use
                // the same date.
                this.lblDate.Text = string.Format("{0} {1}", "更新日期：", Functions.Convert(tvDate, DateTimeType.Day));

                //数据源
                Utility.ExecuteAsync(() =>
                {
                    // The initial list matches toolbar item 0, the heavy-holdings list.
                    dt = RemotingService.GetStaticsAnalysis().GetOrganizationHeavyStockList(tvDate);
                }, () =>
                {
                    // The same three binding steps as each toolbar case, so the first view looks
                    // like a click on item 0.
                    fundGridView.DV = new DataView(dt);
                    fundGridView.Columns[1].Visible = false;
                    fundGridView.ColumnMode = DataGridViewAutoSizeColumnsMode.Fill;
                }, fundGridView);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes designer components only when disposing and the container exists, then calls
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		// NOTE: The following procedure is required by the Component Designer
		// It can be modified using the Component Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fundGridView = new BRITEZA.XTrend.Modules.FundGridView();
            this.jTableLayoutPanelTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblDate = new System.Windows.Forms.Label();
            this.jButtonToolbar = new BRITEZA.XTrend.Modules.JButtonToolbar();
            this.jTableLayoutPanel.SuspendLayout();
            this.jTableLayoutPanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.fundGridView, 0, 1);
            this.jTableLayoutPanel.Controls.Add(this.jTableLayoutPanelTitle, 0, 0);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(706, 371);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // fundGridView
            // 
            this.fundGridView.BackColor = System.Drawing.SystemColors.Control;
            this.fundGridView.ColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.fundGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fundGridView.DV = null;
            this.fundGridView.Location = new System.Drawing.Point(0, 30);
            this.fundGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.fundGridView.Name = "fundGridView";
            this.fundGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fundGridView.Size = new System.Drawing.Size(703, 338);
            this.fundGridView.TabIndex = 2;
            // 
            // jTableLayoutPanelTitle
            // 
            this.jTableLayoutPanelTitle.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanelTitle.ColumnCount = 2;
            this.jTableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanelTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.jTableLayoutPanelTitle.Controls.Add(this.lblDate, 0, 0);
            this.jTableLayoutPanelTitle.Controls.Add(this.jButtonToolbar, 0, 0);
            this.jTableLayoutPanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanelTitle.Name = "jTableLayoutPanelTitle";
            this.jTableLayoutPanelTitle.RowCount = 1;
            this.jTableLayoutPanelTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanelTitle.Size = new System.Drawing.Size(706, 30);
            this.jTableLayoutPanelTitle.TabIndex = 3;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Location = new System.Drawing.Point(509, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(194, 30);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "jLabel1";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(0, 0);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(506, 30);
            this.jButtonToolbar.TabIndex = 1;
            this.jButtonToolbar.Tags = null;
            // 
            // OrganizationPositionCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OrganizationPositionCombine";
            this.Size = new System.Drawing.Size(706, 371);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jTableLayoutPanelTitle.ResumeLayout(false);
            this.jTableLayoutPanelTitle.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// No code shown assigns this container, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
