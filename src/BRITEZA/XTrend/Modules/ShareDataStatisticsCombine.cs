/*
 * Shows five-day statistics for the current security in a read-only grid under a toolbar. Toolbar
 * index 0 or 4 fetches large-order or tractor-order data from the remote level-2 history service,
 * keeps it in a field and binds it to the grid. Any other index clears the grid. An InitView event
 * aimed at this type triggers the first large-order load, and a security change reloads whichever
 * of the two tables currentIndex points at. The two table fields and currentIndex are shared by
 * all three paths, and viewController must be injected before any of them run, since each one
 * reports progress through it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.IoC;

namespace BRITEZA.XTrend.Modules {
    /// <summary>
    /// 个股数据统计
    /// </summary>
    [SmartPart]
    [CombineInfo("个股数据统计")]
    public class ShareDataStatisticsCombine : JobView {
        /// <summary>
        /// Single-column layout that holds the toolbar in row 0 (25 px high) and the grid in row 1,
        /// which fills the rest.
        /// </summary>
        private TableLayoutPanel jTableLayoutPanel;
        private JButtonToolbar jButtonToolbar;
        private JDataGridView jDataGridView;
        /// <summary>
        /// Large-order cache for the current security; null means not fetched yet. It is filled by
        /// toolbar index 0 or InitView and overwritten when the security changes while index 0 is
        /// selected.
        /// </summary>
        private DataTable largeOrderTable = null;
        /// <summary>
        /// Tractor-order cache; only the index 4 paths read or write it.
        /// </summary>
        private DataTable tljTable = null;
        /// <summary>
        /// Last toolbar index picked, starting at 0 so it matches the view InitView loads.
        /// SecurityChanged reads it to choose which table to refetch.
        /// </summary>
        private int currentIndex = 0;
        private ViewController viewController = null;
        private System.ComponentModel.IContainer components = null;

        public ShareDataStatisticsCombine() {
            InitializeComponent();
            jTableLayoutPanel.BackColor = SystemColors.Control;

            // Only index 0 (large orders) and index 4 (tractor orders) load a list; the other
            // toolbar items clear the grid.
            jButtonToolbar.Items = new string[] { "大买单前10名", "大卖单前10名", "撤大买单前10名", "撤大卖单前10名", "拖拉机单前10名" };
            jButtonToolbar.Init();
            // Clicks reuse a table already fetched by this instance; a remote call happens only
            // while that table is still null.
            jButtonToolbar.ItemClick += (sender, e) => { 
                switch (e.Index) { 
                    case 0:
                        // currentIndex is set before the load starts, so a later security change
                        // reloads the view the user last picked.
                        currentIndex = 0;
                        Utility.ExecuteAsync(() => {
                            // Progress is reported as step 1 of 2 before fetching and step 2 of 2
                            // once the grid is bound.
                            viewController.SetProgress(1, 2, "正在获取大单统计数据");
                            // When the table is already cached, the first delegate only reports
                            // progress, and the second rebinds a fresh DataView over the same
                            // table.
                            if (null == largeOrderTable) {
                                largeOrderTable = RemotingService.GetLevel2History().GetFiveDayShareLargeOrder(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
                            }
                        }, () => { 
                            // Grid binding and the progress reset are done in the second delegate.
                            jDataGridView.DataSource = new DataView(largeOrderTable);
                            jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            viewController.SetProgress(2, 2, string.Empty);
                        }, jDataGridView);
                        break;
                    case 4:
                        currentIndex = 4;
                        Utility.ExecuteAsync(() => {
                            viewController.SetProgress(1, 2, "正在获取拖拉机单统计数据");
                            if (null == tljTable) {
                                tljTable = RemotingService.GetLevel2History().GetFiveDayShareTLJOrder(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
                            }
                        }, () => { 
                            jDataGridView.DataSource = new DataView(tljTable);
                            jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            viewController.SetProgress(2, 2, string.Empty);
                        }, jDataGridView);
                        break;
                    default:
                        // Indices 1 to 3 are still recorded, so a later security change matches
                        // neither case in SecurityChanged and loads nothing.
                        currentIndex = e.Index;
                        jDataGridView.DataSource = null;
                        break;
                }
            };

            // A security change always refetches, ignoring the cache, but only for the table
            // behind currentIndex; the other table is left as it was.
            Custom.Data.SecurityChanged += (sender, e) => { 
                // Example: the user picked index 4 and then changes security. Only tljTable is
                // refetched, and the grid shows it. largeOrderTable keeps the rows it held before.
                switch (currentIndex) { 
                    case 0:
                        currentIndex = 0;
                        Utility.ExecuteAsync(() => {
                            viewController.SetProgress(1, 2, "正在获取大单统计数据");
                            // No null check here, so the cached table is replaced with rows for
                            // the new Custom.Data.SecurityExchange and SecurityID.
                            largeOrderTable = RemotingService.GetLevel2History().GetFiveDayShareLargeOrder(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
                        }, () => {
                            jDataGridView.DataSource = new DataView(largeOrderTable);
                            jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            viewController.SetProgress(2, 2, string.Empty);
                        }, jDataGridView);
                        break;
                    case 4:
                        currentIndex = 4;
                        Utility.ExecuteAsync(() => {
                            viewController.SetProgress(1, 2, "正在获取拖拉机单统计数据");
                            tljTable = RemotingService.GetLevel2History().GetFiveDayShareTLJOrder(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
                        }, () => {
                            jDataGridView.DataSource = new DataView(tljTable);
                            jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            viewController.SetProgress(2, 2, string.Empty);
                        }, jDataGridView);
                        break;
                }
            };
        }

        /// <summary>
        /// The setter is the only way viewController gets assigned; every load path calls it and
        /// depends on it.
        /// </summary>
        [CreateNew]
        public ViewController ViewController {
            // Write-only; there is no getter, so the controller can only be read through the
            // field.
            set { viewController = value; }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e) {
            // InitView events carry a target ID; requests whose ID is not this type's full name
            // are ignored.
            if (e.Data.ID == GetType().FullName) {
                // Runs only on a matching target ID, so InitView events meant for other views
                // never trigger a remote call here.
                Utility.ExecuteAsync(() => {
                    viewController.SetProgress(1, 2, "正在获取大单统计数据");
                    // Same cached large-order load as toolbar index 0, so the first view shown
                    // matches currentIndex's initial value of 0.
                    if (null == largeOrderTable) {
                        largeOrderTable = RemotingService.GetLevel2History().GetFiveDayShareLargeOrder(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
                    }
                }, () => {
                    jDataGridView.DataSource = new DataView(largeOrderTable);
                    jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    viewController.SetProgress(2, 2, string.Empty);
                }, jDataGridView);
            }
        }

        /// <summary>
        /// Releases the component container only when disposing from code, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code. The grid is read-only with full-row selection and no user
        /// add, delete or resize. Header and row text is centred, and null cells display as "--".
        /// The toolbar's Items start as null and are set in the constructor after this method
        /// returns.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jDataGridView = new BRITEZA.XTrend.Modules.JDataGridView();
            this.jButtonToolbar = new BRITEZA.XTrend.Modules.JButtonToolbar();
            this.jTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jButtonToolbar, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.jDataGridView, 0, 1);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(850, 368);
            this.jTableLayoutPanel.TabIndex = 1;
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            this.jDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 25);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(847, 340);
            this.jDataGridView.TabIndex = 1;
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
            this.jButtonToolbar.Size = new System.Drawing.Size(850, 19);
            this.jButtonToolbar.TabIndex = 4;
            this.jButtonToolbar.Tags = null;
            // 
            // ShareDataStatisticsCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Name = "ShareDataStatisticsCombine";
            this.Size = new System.Drawing.Size(850, 368);
            this.jTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
