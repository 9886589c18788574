/*
 * Lists stocks whose earnings forecasts were lowered in a chosen period, fetched from a remote
 * research service and shown in a read-only grid. A load starts either from an InitView event
 * aimed at this type or from a search click with a changed period; both go through Init and
 * GetData, which fetch into dt and then bind it. Entering a row or right-clicking it copies its
 * code, name and exchange into the focus fields, which the context menu and Alt+Insert then use.
 * Clicks on grid cells open a summary dialog, queue a report download, or jump to report browsing.
 * The handlers call the three controllers set through the property setters without checking them.
 */
namespace BRITEZA.XTrend.Modules
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	
	using BRITEZA.RENRILIN.MVC;
	using BRITEZA.RENRILIN.MVC.SmartParts;
	using BRITEZA.RENRILIN.MVC.EventBroker;
	using BRITEZA.RENRILIN.IoC;
	
	using BRITEZA.XTrend.Common;
	using BRITEZA.XTrend.Controls;
	using BRITEZA.XTrend.Data;
	using BRITEZA.XTrend.Modules.Properties;
    

	/// <summary>
	/// 机构研究中盈利预测调整股票
	/// </summary>
	[SmartPart, CombineInfo("机构研究 -- 盈利预测调低")]
	public class EarningForcastDown : JobView
	{
		/// <summary>
		/// Period text sent to the service. It is set from the search bar both in Init and on a
		/// search click.
		/// </summary>
		private string searchPeriod = string.Empty;
		/// <summary>
		/// Written by the fetch delegate and read by the bind delegate. Each load replaces it.
		/// </summary>
		private DataTable dt = null;
        /// <summary>
        /// The focus fields stay null or zero until a row is entered or right-clicked.
        /// </summary>
        private string focusSecurityId;
        private string focusSecurityName;
        private byte focusExchange;
        /// <summary>
        /// The last period that started a load from the search button.
        /// </summary>
        private string previousSearchPeriod = string.Empty;
		
		/// <summary>
		/// These are set only through the [CreateNew] property setters, and no getter exists.
		/// </summary>
		private ViewController viewController = null;
		private LinkController linkController = null;
		private OperController operController = null;

        private ORHotSearchBar orHotSearchBar1;
        private TableLayoutPanel jTableLayoutPanel1;
        private MultiDataGridView EarningForcastDownView;
        private ContextMenuStrip contextMenuStrip;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewLinkColumn detail;
        private DataGridViewImageColumn Column13;
        private DataGridViewTextBoxColumn Column12;
        /// <summary>
        /// Owns the context menu strip, which is disposed through it in Dispose.
        /// </summary>
        private IContainer components = null;
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public EarningForcastDown()
		{
			// This must run first, because every statement that follows uses the bar, grid and
			// menu it creates.
			this.InitializeComponent();
			// With generated columns off, only the designer columns exist, so the fixed indexes
			// used below hold: 1 code, 2 name, 3 industry, 10 hidden report id, 11 summary link,
			// 12 download image, and last the hidden trade_mkt_ref.
			this.EarningForcastDownView.AutoGenerateColumns = false;

			// Three period items are added, and index 0 ("最近一周") is selected.
			this.orHotSearchBar1.AddPeriodItem("最近一周");
			this.orHotSearchBar1.AddPeriodItem("最近一月");
			this.orHotSearchBar1.AddPeriodItem("最近三月");
			this.orHotSearchBar1.SetIndex(0);
			this.orHotSearchBar1.OnSearchButtonClick += new EventHandler(orHotSearchBar1_OnSearchButtonClick);
            // True builds the "行情" and "加入到自选股" items.
            InitContextMenuStrip(true);
            // This must equal the item chosen by SetIndex(0). A search click on the unchanged
            // period then does not reload, and the first load comes from InitView.
            this.previousSearchPeriod = "最近一周";

            // The handler reads the focus fields, so it acts on the last entered or right-clicked
            // row, not on a row under the mouse.
            this.EarningForcastDownView.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                // Alt+Insert does the same as the "加入到自选股" menu item for the focused row.
                if (e.KeyCode == Keys.Insert && Control.ModifierKeys == Keys.Alt)
                {
                    // SZ and SH are swapped in a local copy before the call. Any other
                    // exchange value passes unchanged.
                    byte exchange = this.focusExchange;
                    if (exchange == (byte)Exchange.SZ)
                    {
                        exchange = (byte)Exchange.SH;
                    }
                    else if (exchange == (byte)Exchange.SH)
                    {
                        exchange = (byte)Exchange.SZ;
                    }

                    // False is treated as the stock already being in the user's watchlist.
                    bool bol = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, this.focusSecurityId, this.focusSecurityName, exchange);
                    // A true result adds the stock silently, with no confirmation shown.
                    if (!bol)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                }
            };
		}
		
		#region Event
		/// <summary>
		/// 响应ViewController发布的InitView事件
		/// </summary>
		[EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
		public void OnInitView(object sender, JEventArgs<Target> e)
		{
			// Only an InitView aimed at this type's full name triggers a load.
			if (e.Data.ID == this.GetType().FullName)
			{
				// Init re-reads the bar, so InitView loads whatever period is currently selected.
				this.Init();
			}
		}
        private void orHotSearchBar1_OnSearchButtonClick(object sender, EventArgs e)
        {
            // The raw bar text is stored before the comparison, so searchPeriod follows the bar
            // even when no reload happens.
            this.searchPeriod = this.orHotSearchBar1.SelectedPeriod;
            // Reloads only when the period changed. Clicking search again on the same period does
            // nothing.
            if (this.searchPeriod != this.previousSearchPeriod)
            {
                // The period is recorded before loading, so if that load fails, another click on
                // the same period still does nothing.
                this.previousSearchPeriod = this.searchPeriod;
                this.Init();
            }
        }
		/// <summary>
		/// ViewController
		/// </summary>
		[CreateNew]
		public ViewController ViewController
		{
			// Write-only property that receives the injected controller used for progress and web
			// dialogs.
			set
			{
				this.viewController = value;
			}
		}
		#endregion

		#region Method

		/// <summary>
		/// 初始化
		/// </summary>
		private void Init()
		{
			// Re-read here so a load started by InitView also uses the bar's current period.
			this.searchPeriod = this.orHotSearchBar1.SelectedPeriod;
            // Starts the asynchronous fetch and bind. Nothing after it waits for the result.
            GetData();
		}

        /// <summary>
        /// 获取数据
        /// </summary>
        private void GetData()
        {
            // The first delegate fetches into dt, the second binds it, and the third reports the
            // error. Progress ends at 2 of 2 either way.
            Utility.ExecuteAsync(
                delegate()
                {
                    // Progress shows step 1 of 2 while the service call is running.
                    viewController.SetProgress(1, 2, "正在获取盈利预测调低股票数据");

                    // (int)ForcastType.Decline selects lowered forecasts. The period is passed as
                    // the bar's display text, for example "最近一月".
                    this.dt = RemotingService.GetOrganizationResearcher().GetProfitPredictAdjustmentStocks((int)ForcastType.Decline, searchPeriod);
                },
                delegate()
                {
                    // A new DataView wraps the fresh table. Because columns are not generated,
                    // only columns whose DataPropertyName matches a table column get values.
                    this.EarningForcastDownView.DataSource = new DataView(this.dt);
                    // Clears the progress text once binding has finished.
                    viewController.SetProgress(2, 2, string.Empty);
                },
                delegate(Exception ex)
                {
                    // The error path also ends progress at 2 of 2, so the indicator does not stay
                    // at step 1.
                    viewController.SetProgress(2, 2, string.Empty);
                    // Only the exception message is shown, and the grid keeps its previous data
                    // source.
                    MessageBox.Show(ex.Message);
                },
                EarningForcastDownView
                );
        }
		#endregion
		
		/// <summary>
		/// The injected controller that the double-click and menu handlers use to navigate.
		/// </summary>
		[CreateNew]
		public LinkController LinkController
		{
			set
			{
				this.linkController = value;
			}
		}

        /// <summary>
        /// Opens report browsing filtered by the stock's code and industry.
        /// </summary>
        private void EarningForcastDownView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header, so a header double-click does nothing.
            if (e.RowIndex >= 0)
            {
                // Reads the first selected row rather than e.RowIndex. Cell 3 is the industry
                // column and is passed as SearchCFname.
                string securityID = EarningForcastDownView.SelectedRows[0].Cells[1].Value.ToString().Trim();
                string reportTypeName = EarningForcastDownView.SelectedRows[0].Cells[3].Value.ToString().Trim();
                // Navigation is skipped when the code cell is empty after trimming.
                if (!string.IsNullOrEmpty(securityID))
                {
                    // The target names ReportBrowseCombine. Analyst and institute filters are
                    // blank, and only the stock code and industry filters are filled.
                    Target target = new Target();
                    target.ID = typeof(ReportBrowseCombine).FullName;
                    target.Type = TargetType.Instance;
                    target.AddParameter("SearchAnalystName", string.Empty);
                    target.AddParameter("SearchInstituteName", string.Empty);
                    target.AddParameter("SearchStockCode", securityID);
                    target.AddParameter("SearchCFname", reportTypeName);
                    // "1" asks for the default date range.
                    target.AddParameter("UseDefaultDate", "1");
                    target.AddParameter("SearchItemsChanged", "1");//查询条件发生改变
                    // Jumps under the "MenuReportRes" menu entry with an empty second argument.
                    this.linkController.JumpTo("MenuReportRes", "", target);
                }
            }
        }

        /// <summary>
        /// Shared by the delegates of one download request. Fields start empty, so the completeness
        /// check fails when no report row comes back.
        /// </summary>
        private sealed class DownLoadReport
        {
            /// <summary>
            /// Filled from column 0 of the fetched row.
            /// </summary>
            public string title;
            public string filePath;
            public string fileSize;
            /// <summary>
            /// The report id read from hidden cell 10.
            /// </summary>
            public string resId;
        }

        /// <summary>
        /// Reacts to the summary link (column 11) and the download image (column 12). Clicks on any
        /// other column fall through with no action.
        /// </summary>
        private void EarningForcastDownView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks carry row -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            else if (e.ColumnIndex == 11)
            {
                // Column 11 is the summary link, and cell 10 is the hidden column bound to "摘要"
                // that holds the report id. A null field reads as empty and opens nothing.
                string reportID = this.EarningForcastDownView.Rows[e.RowIndex].Cells[10].Value.ToString().Trim();
                if (!string.IsNullOrEmpty(reportID))
                {
                    // "rid=" is appended with no separator, so the GetUrlStr path must already end
                    // ready for a query parameter.
                    string netUrl = string.Format("http://{0}/{1}{2}", Resx.GetObject<string>("RSS").TrimEnd('/'), URLFunction.GetUrlStr(URLType.查看研报摘要).TrimStart('/'), "rid=" + reportID);
                    // Shows the summary page in a modal web dialog titled "研报摘要".
                    viewController.WebShowDialog(netUrl, "研报摘要");
                }
                return;
            }
            else if (e.ColumnIndex == 12)//添加下载
            {
                // A fresh holder is created for each click, so overlapping download requests do
                // not share fields.
                DownLoadReport downdt = new DownLoadReport();
                downdt.title = string.Empty;
                downdt.filePath = string.Empty;
                downdt.fileSize = string.Empty;
                downdt.resId = string.Empty;
                // Answering No ends the click without any service call.
                if (MessageBox.Show("确定要将该研报添加到下载列表吗?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    //从webservice上获取对应报告的信息
                    downdt.resId = EarningForcastDownView.Rows[e.RowIndex].Cells[10].Value.ToString().Trim();
                    // An empty report id skips the request with no message.
                    if (!string.IsNullOrEmpty(downdt.resId))
                    {
                        // This placeholder is replaced by the table returned from the fetch
                        // delegate.
                        DataTable tempDt = new DataTable();
                        Utility.ExecuteAsync(
                            delegate()
                            {
                                // Looks up title, size and path for the report id.
                                tempDt = RemotingService.GetOrganizationResearcher().GetReportInfoByResId(downdt.resId);
                            },
                            delegate()
                            {
                                // Only exactly one matching row is accepted. Zero or several rows
                                // leave the fields empty and show "该研报不存在". The row's columns are
                                // title, size and path.
                                if (tempDt.Rows.Count == 1)
                                {
                                    downdt.title = tempDt.Rows[0][0].ToString();
                                    downdt.fileSize = tempDt.Rows[0][1].ToString();
                                    downdt.filePath = tempDt.Rows[0][2].ToString();
                                }
                                // All three fields must be non-empty; any empty field counts as a
                                // missing report.
                                if (!string.IsNullOrEmpty(downdt.title) && !string.IsNullOrEmpty(downdt.fileSize) && !string.IsNullOrEmpty(downdt.filePath))
                                {
                                    // The constructor takes title, path, size and resId, which
                                    // differs from the row order. For a row ("T", "2MB",
                                    // "/a.pdf"), it is called as ("T", "/a.pdf", "2MB", id).
                                    ReportDownloadItem tempitem = new ReportDownloadItem(downdt.title, downdt.filePath, downdt.fileSize, downdt.resId);
                                    // Adds the item to the shared download list before the manager
                                    // command runs.
                                    ReportDownloadInfo.AddItem(tempitem);
                                    // The download manager is opened after each successful
                                    // queueing.
                                    operController.ExecuteCommand("ReportDownLoadManage");
                                }
                                else
                                {
                                    // This message is also shown when the row has an empty title,
                                    // size or path.
                                    MessageBox.Show("该研报不存在");
                                }
                            },
                            delegate(Exception ex)
                            {
                                // The exception text is not shown; any fetch failure gives the
                                // same message.
                                MessageBox.Show("添加研报错误");
                            },
                            this.EarningForcastDownView
                            );
                    }
                }
            }
        }

        /// <summary>
        /// The injected controller that supplies Identity.UserID for watchlist inserts and runs the
        /// download manager command.
        /// </summary>
        [CreateNew]
        public OperController OperController
        {
            set
            {
                this.operController = value;
            }
        }

        /// <summary>
        /// 维护右键菜单
        /// </summary>
        private void InitContextMenuStrip(bool IsReset)
        {
            // Cleared first so repeated calls do not duplicate items. With IsReset false the menu
            // is left empty.
            this.contextMenuStrip.Items.Clear();

            // With true, exactly two items are added in this order: 行情, then 加入到自选股.
            if (IsReset)
            {
                // Opens the real-time quote view for the focused stock.
                this.contextMenuStrip.Items.Add("行情", null, delegate(object sender, EventArgs e)
                {
                    byte exchange = this.focusExchange;
                    if (exchange == (byte)Exchange.SZ) //如果是深圳 转成上海
                    {
                        exchange = (byte)Exchange.SH;
                    }
                    else if (exchange == (byte)Exchange.SH)
                    {
                        exchange = (byte)Exchange.SZ;
                    }
                    // The current security is set before the jump, so the target view opens on it.
                    Custom.Data.SetCurrent(exchange, this.focusSecurityId);
                    // Navigates to the view identified by FN.Real.
                    this.linkController.JumpTo(FN.Real);
                });

                // Does the same as the Alt+Insert shortcut in the constructor, including the SZ/SH
                // swap.
                this.contextMenuStrip.Items.Add("加入到自选股", null, delegate(object sender, EventArgs e)
                {
                    byte exchange = this.focusExchange;
                    if (exchange == (byte)Exchange.SZ) //如果是深圳 转成上海
                    {
                        exchange = (byte)Exchange.SH;
                    }
                    else if (exchange == (byte)Exchange.SH)
                    {
                        exchange = (byte)Exchange.SZ;
                    }
                    // The first argument is empty, and the stock is tied to the logged-in user's
                    // id.
                    bool bol = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, this.focusSecurityId, this.focusSecurityName, exchange);
                    if (!bol)
                    {
                        // This is shown when the insert returns false.
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                    }
                });
            }
        }

        /// <summary>
        /// 鼠标右键选中数据方法
        /// </summary>
        private void EarningForcastDownView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-click moves the selection and the focus fields to the clicked row so the menu
            // acts on it.
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicks on the header row (-1) leave the focus unchanged.
                if (e.RowIndex >= 0)
                {
                    // The selection is cleared first, so exactly one row ends up selected even
                    // under FullRowSelect.
                    this.EarningForcastDownView.ClearSelection();
                    this.EarningForcastDownView.Rows[e.RowIndex].Selected = true;
                    // Cells 1 and 2 are the code and name, and ToString is called on each value
                    // directly.
                    this.focusSecurityId = this.EarningForcastDownView.Rows[e.RowIndex].Cells[1].Value.ToString();
                    this.focusSecurityName = this.EarningForcastDownView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    // The last column is the hidden trade_mkt_ref. Convert.ToByte throws for
                    // non-numeric values or those outside 0–255.
                    this.focusExchange = Convert.ToByte(this.EarningForcastDownView.Rows[e.RowIndex].Cells[this.EarningForcastDownView.Columns.Count - 1].Value);
                }
            }
        }

        /// <summary>
        /// 选定行方法
        /// </summary>
        private void EarningForcastDownView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the focus fields on the current row for the Alt+Insert shortcut and the menu
            // items.
            if (this.EarningForcastDownView.Rows.Count > 0)
            {
                // Row indexes come from the event. The Rows.Count check skips the call when the
                // grid has no rows.
                this.focusSecurityId = this.EarningForcastDownView.Rows[e.RowIndex].Cells[1].Value.ToString();
                this.focusSecurityName = this.EarningForcastDownView.Rows[e.RowIndex].Cells[2].Value.ToString();
                // With the 14 designer columns, Columns.Count - 1 is 13, which is the hidden
                // trade_mkt_ref column.
                this.focusExchange = Convert.ToByte(this.EarningForcastDownView.Rows[e.RowIndex].Cells[this.EarningForcastDownView.Columns.Count - 1].Value);
            }
        }

        /// <summary>
        /// This handler is wired in InitializeComponent and does nothing.
        /// </summary>
        private void EarningForcastDownView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            
        }

        /// <summary>
        /// Disposes the components container, which owns the context menu, then calls the base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column table whose first row is 35px for the search bar and whose second
        /// row holds the grid. The AddRange order fixes the column indexes the handlers depend on:
        /// 0 date, 1 code, 2 name, 3 industry, 10 hidden id, 11 link, 12 image, 13 market.
        /// Reordering that list or adding a column would break those indexes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.orHotSearchBar1 = new ORHotSearchBar();
            this.jTableLayoutPanel1 = new TableLayoutPanel();
            this.EarningForcastDownView = new MultiDataGridView();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.detail = new DataGridViewLinkColumn();
            this.Column13 = new DataGridViewImageColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.jTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.EarningForcastDownView)).BeginInit();
            this.SuspendLayout();
            // 
            // orHotSearchBar1
            // 
            this.orHotSearchBar1.BackColor = SystemColors.Control;
            this.orHotSearchBar1.Dock = DockStyle.Fill;
            this.orHotSearchBar1.Location = new Point(3, 3);
            this.orHotSearchBar1.Name = "orHotSearchBar1";
            this.orHotSearchBar1.Size = new Size(843, 29);
            this.orHotSearchBar1.TabIndex = 9;
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.BackColor = SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.EarningForcastDownView, 0, 1);
            this.jTableLayoutPanel1.Controls.Add(this.orHotSearchBar1, 0, 0);
            this.jTableLayoutPanel1.Dock = DockStyle.Fill;
            this.jTableLayoutPanel1.Location = new Point(0, 0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 2;
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.jTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.jTableLayoutPanel1.Size = new Size(849, 511);
            this.jTableLayoutPanel1.TabIndex = 10;
            // 
            // EarningForcastDownView
            // 
            this.EarningForcastDownView.AllowUserToAddRows = false;
            this.EarningForcastDownView.AllowUserToDeleteRows = false;
            this.EarningForcastDownView.AllowUserToResizeColumns = false;
            this.EarningForcastDownView.AllowUserToResizeRows = false;
            this.EarningForcastDownView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.EarningForcastDownView.BackgroundColor = SystemColors.Window;
            this.EarningForcastDownView.BorderStyle = BorderStyle.None;
            this.EarningForcastDownView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.EarningForcastDownView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.EarningForcastDownView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.EarningForcastDownView.Columns.AddRange(new DataGridViewColumn[] {
                this.Column9,
                this.Column1,
                this.Column2,
                this.Column3,
                this.Column10,
                this.Column4,
                this.Column11,
                this.Column5,
                this.Column6,
                this.Column7,
                this.Column8,
                this.detail,
                this.Column13,
                this.Column12});
            this.EarningForcastDownView.ContextMenuStrip = this.contextMenuStrip;
            this.EarningForcastDownView.Dock = DockStyle.Fill;
            this.EarningForcastDownView.GridColor = Color.FromArgb(201, 201, 201);
            this.EarningForcastDownView.Location = new Point(0, 35);
            this.EarningForcastDownView.Margin = new Padding(0);
            this.EarningForcastDownView.Name = "EarningForcastDownView";
            this.EarningForcastDownView.ReadOnly = true;
            this.EarningForcastDownView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.EarningForcastDownView.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.EarningForcastDownView.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.EarningForcastDownView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.EarningForcastDownView.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(187, 217, 245);
            this.EarningForcastDownView.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.EarningForcastDownView.RowTemplate.Height = 23;
            this.EarningForcastDownView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.EarningForcastDownView.Size = new Size(849, 476);
            this.EarningForcastDownView.TabIndex = 8;
            this.EarningForcastDownView.RowEnter += new DataGridViewCellEventHandler(this.EarningForcastDownView_RowEnter);
            this.EarningForcastDownView.CellDoubleClick += new DataGridViewCellEventHandler(this.EarningForcastDownView_CellDoubleClick);
            this.EarningForcastDownView.CellMouseDown += new DataGridViewCellMouseEventHandler(this.EarningForcastDownView_CellMouseDown);
            this.EarningForcastDownView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.EarningForcastDownView_DataBindingComplete);
            this.EarningForcastDownView.CellContentClick += new DataGridViewCellEventHandler(this.EarningForcastDownView_CellContentClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(61, 4);
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column9.DataPropertyName = "发布日期";
            this.Column9.Frozen = true;
            this.Column9.HeaderText = "发布日期";
            this.Column9.MinimumWidth = 100;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column1.DataPropertyName = "证券代码";
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "证券代码";
            this.Column1.MinimumWidth = 100;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column2.DataPropertyName = "证券简称";
            this.Column2.Frozen = true;
            this.Column2.HeaderText = "证券简称";
            this.Column2.MinimumWidth = 100;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "所属行业";
            this.Column3.HeaderText = "所属行业";
            this.Column3.MinimumWidth = 100;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "研究机构";
            this.Column10.HeaderText = "研究机构";
            this.Column10.MinimumWidth = 100;
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "最新评级";
            this.Column4.HeaderText = "最新评级";
            this.Column4.MinimumWidth = 100;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "预测年份";
            this.Column11.HeaderText = "预测年份";
            this.Column11.MinimumWidth = 80;
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "最新每股收益预测";
            this.Column5.FillWeight = 120F;
            this.Column5.HeaderText = "最新每股收益预测";
            this.Column5.MinimumWidth = 120;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "前次每股收益预测";
            this.Column6.FillWeight = 120F;
            this.Column6.HeaderText = "前次每股收益预测";
            this.Column6.MinimumWidth = 120;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "调整幅度%";
            this.Column7.HeaderText = "调整幅度(%)";
            this.Column7.MinimumWidth = 100;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "摘要";
            this.Column8.HeaderText = "resId";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            // 
            // detail
            // 
            this.detail.FillWeight = 54.70953F;
            this.detail.HeaderText = "摘要";
            this.detail.MinimumWidth = 50;
            this.detail.Name = "detail";
            this.detail.ReadOnly = true;
            this.detail.Text = "查看";
            this.detail.UseColumnTextForLinkValue = true;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "添加下载";
            this.Column13.Image = Resources.xiazai;
            this.Column13.MinimumWidth = 60;
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "trade_mkt_ref";
            this.Column12.HeaderText = "trade_mkt_ref";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Visible = false;
            // 
            // EarningForcastDown
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Name = "EarningForcastDown";
            this.Size = new Size(849, 511);
            this.jTableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.EarningForcastDownView)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
