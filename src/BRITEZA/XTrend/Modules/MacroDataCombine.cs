/*
 * Combines a chart driven by a year-month range with a paged RSS list that an embedded browser
 * renders through an XSLT template, both selected by a numeric view id. Entering the view maps the
 * id to a class id and a set of period choices, shows page one of the list and asks for the page
 * count. Events from the search bar recompute the chart range and options and reload the chart.
 * The lower date pickers set the pubfrom/pubto list filters. The list URL is built in three
 * places, so its parameters must stay the same in OnEntryView, JumpTo and bntSearch_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
	/// <summary>
	/// 重要宏观数据
	/// </summary>
	[SmartPart]
	[CombineInfo("重要宏观数据")]
	public class MacroDataCombine : JobView
	{
		//窗体对象
		ViewController viewController;

		/// <summary>
		/// Rows per list page, sent as size and used to compute startIndex.
		/// </summary>
		private int pageSize = 20;
		private int pageCount = 0;
		/// <summary>
		/// Zero-based page index. The pager reports one-based pages, and JumpTo turns this index
		/// into a one-based startIndex.
		/// </summary>
		private int pageCurrent = 0;
		/// <summary>
		/// Chart range stored as year*100+month, so month 3 of year Y is Y*100+3. The default
		/// ranges use year*100, which leaves the month part at 0.
		/// </summary>
		private int beginDate = 0;
		private int endDate = 0;
		private bool abs = true;
		private bool ma = true;
		private bool grid = true;
		private int maDate = 5;
		private int selectIndex = 0;
		private int viewId = 0;
		/// <summary>
		/// Sent as classid. OnEntryView sets it for viewId 0 to 7; any other viewId keeps the value
		/// from the last entry.
		/// </summary>
		private string classId = "109";
		private string url = @"pub/rss/pubtimerss.jsp";
		private string xsl = "ZhongYaoHongGuanShuJu";
		/// <summary>
		/// List filters in yyyy-MM-dd form. Only bntSearch_Click sets them and nothing here clears
		/// them, so they carry over to later page jumps and view entries. While empty, pubfrom and
		/// pubto are sent with no value.
		/// </summary>
		private string begindate = string.Empty;
		private string enddate = string.Empty;

		public MacroDataCombine()
		{
			InitializeComponent();

			//重载Navgitaer点击事件
			this.jxmlBrowser.BeforeNewWindow += (sender, e) =>
			{
				// Opens the link in a dialog through the injected controller and cancels the
				// browser's own new window. This relies on the ViewController property having been
				// set.
				this.viewController.WebShowDialog(e.Url, "重要宏观数据");
				e.Cancel = true;
			};

			//重载Progress事件
			this.jxmlBrowser.ProgressChanged += (sender, e) =>
            {
				this.viewController.SetProgress((int)e.CurrentProgress, (int)e.MaximumProgress, "正在获取重要宏观数据");
			};//监听事件传递

			//时间点发生变化
			this.macroDataSearchItem.OnDateChanged += (sender, e) =>
			{
				beginDate = this.macroDataSearchItem.BeginDate.Year * 100 + this.macroDataSearchItem.BeginDate.Month;
				endDate = this.macroDataSearchItem.EndDate.Year * 100 + this.macroDataSearchItem.EndDate.Month;
				//加载图表
				this.newsReadingChart.LoadNewsReadingChart(viewId, beginDate, endDate, selectIndex, abs, ma, maDate, grid);
			};

			//建议发生改变
			this.macroDataSearchItem.OnItemChnaged += (sender, e) =>
			{
				// The options are stored so that chart reloads triggered by other events reuse
				// them.
				ma = this.macroDataSearchItem.Ma;
				grid = this.macroDataSearchItem.Grid;
				maDate = this.macroDataSearchItem.MaDate;
				//加载图表
				this.newsReadingChart.LoadNewsReadingChart(viewId, beginDate, endDate, selectIndex, abs, ma, maDate, grid);
			};

			//监听分页
			gridViewPagination.OnButtonClick += (sender, e) =>
			    {
					pageCount = e.PageCount;
					// Pager page 1 becomes index 0, which gives startIndex 1 in JumpTo.
					pageCurrent = e.PageCurrent - 1;

					JumpTo();
				};

			//监听查询事件
			this.macroDataSearchItem.OnComboxIndexChanged += (sneder,e)=>{
				#region 设置时间范围
				// With no dates picked, the range depends on the period. A disabled combo (view 4)
				// or "季度" gives the last two years, and "月度" gives the last twelve months. Every
				// other value gives the last nine years.
				if (this.macroDataSearchItem.BeginString == "请选择日期" && this.macroDataSearchItem.EndString == "请选择日期")
				{
					if (this.macroDataSearchItem.combox.Enabled == false)
					{
						beginDate = (DateTime.Now.Year - 2) * 100;
						endDate = DateTime.Now.Year * 100;
					}
					else
					{
						switch (this.macroDataSearchItem.value)
						{
							case "年度":
								beginDate = (DateTime.Now.Year - 9) * 100;
								endDate = DateTime.Now.Year * 100;
								break;
							case "季度":
								beginDate = (DateTime.Now.Year - 2) * 100;
								endDate = DateTime.Now.Year * 100;
								break;
							case "月度":
								// Example: in month 3 of year Y, the range is (Y-1)*100+3 to
								// Y*100+3.
								beginDate = DateTime.Now.AddMonths(-12).Year * 100 + DateTime.Now.AddMonths(-12).Month;
								endDate = DateTime.Now.Year * 100 + DateTime.Now.Month;
								break;
							case "存款利率":
								beginDate = (DateTime.Now.Year - 9) * 100;
								endDate = DateTime.Now.Year * 100;
								break;
							case "准备金率":
								beginDate = (DateTime.Now.Year - 9) * 100;
								endDate = DateTime.Now.Year * 100;
								break;
							case "贷款利率":
								beginDate = (DateTime.Now.Year - 9) * 100;
								endDate = DateTime.Now.Year * 100;
								break;
							default:
								beginDate = (DateTime.Now.Year - 9) * 100;
								endDate = DateTime.Now.Year * 100;
								break;

						}
					}

				}
				else
				{
					beginDate = this.macroDataSearchItem.BeginDate.Year * 100 + this.macroDataSearchItem.BeginDate.Month;
					endDate = this.macroDataSearchItem.EndDate.Year * 100 + this.macroDataSearchItem.EndDate.Month;
				}
				#endregion
				selectIndex = this.macroDataSearchItem.SelectIndex;
				this.newsReadingChart.LoadNewsReadingChart(viewId, beginDate, endDate, selectIndex, abs, ma, maDate, grid);
			};
		}

		/// <summary>
		/// 注入视图控制器
		/// </summary>
		[CreateNew]
		public ViewController ViewController
		{
			set
			{
				this.viewController = value;
			}
		}

		/// <summary>
		/// 外界词条传递过来内部窗口编号，为不同的词条调用此控件，区分内容
		/// </summary>
		[TargetParameter("ViewId")]
		public string ViewId
		{
			get
			{
				return viewId.ToString();
			}
			set
			{
				// A null value is ignored and the previous id is kept. A non-numeric string makes
				// Convert.ToInt32 throw.
				if (value != null)
				{
					viewId = Convert.ToInt32(value);
				}
			}

		}

		/// <summary>
		/// 进入视图
		/// </summary>
		/// <param name="sender">发送者</param>
		/// <param name="e">参数</param>
		[EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
		public void OnEntryView(object sender, JEventArgs<Target> e)
		{
			// Runs only when the entry target applies to this instance. Paging, the combo and the
			// enabled state of the controls are reset before the viewId switch rebuilds them.
			if (e.Data.Affect(this))
			{
				pageCurrent = 0;
				pageCount = 0;

				selectIndex = 0;
				this.macroDataSearchItem.combox.Items.Clear();

				//初始化控件状态
				this.macroDataSearchItem.AVRChenck.Enabled = true;
				this.macroDataSearchItem.combox.Enabled = true;

				string strUrl;
			    switch (viewId)
			    {
					case 0:
						classId = "109";
						this.macroDataSearchItem.combox.Items.AddRange(new object[] {
            "年度",
            "季度"});
						break;
					case 1:
						classId = "110";
						this.macroDataSearchItem.combox.Items.AddRange(new object[] {
            "月度",
            "年度"});
						break;
					case 2:
						classId = "111";
						this.macroDataSearchItem.combox.Items.AddRange(new object[] {
            "月度",
            "年度"});
						break;
					case 3:
						classId = "112";
						this.macroDataSearchItem.AVRChenck.Enabled = false;
						this.macroDataSearchItem.combox.Items.AddRange(new object[] {
            "存款利率",
            "准备金率",
            "贷款利率"});
						break;
					case 4:
						classId = "113";
						// View 4 offers no period choices, so it sets its own range, clears and
						// disables the combo, and loads the chart itself.
						if (this.macroDataSearchItem.BeginString == "请选择日期" && this.macroDataSearchItem.EndString == "请选择日期")
						{
							beginDate = (DateTime.Now.Year - 2) * 100;
							endDate = DateTime.Now.Year * 100;
						}
						else
						{
							beginDate = this.macroDataSearchItem.BeginDate.Year * 100 + this.macroDataSearchItem.BeginDate.Month;
							endDate = this.macroDataSearchItem.EndDate.Year * 100 + this.macroDataSearchItem.EndDate.Month;
						}
						this.macroDataSearchItem.combox.Text = string.Empty;
						this.macroDataSearchItem.combox.Enabled = false;
						this.newsReadingChart.LoadNewsReadingChart(viewId, beginDate, endDate, selectIndex, abs, ma, maDate, grid);
						break;
					case 5:
						classId = "114";
						this.macroDataSearchItem.combox.Items.AddRange(new object[] {
            "年度",
            "月度"});
						break;
					case 6:
						classId = "115";
						this.macroDataSearchItem.combox.Items.AddRange(new object[] {
            "年度",
            "月度"});
						break;
					case 7:
						classId = "116";
						this.macroDataSearchItem.combox.Items.AddRange(new object[] {
            "年度",
            "月度"});
						break;
			    }

			    if (this.macroDataSearchItem.combox.Items.Count > 0)
			    {
			        this.macroDataSearchItem.combox.SelectedIndex = 0;
			    }

			    // The page index was reset above, so this shows page one.
			    JumpTo();
				// The same first-page URL is rebuilt only to get the total count, so it must match
				// the parameters JumpTo uses.
				strUrl = String.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), url.TrimStart('/'));
				strUrl = String.Format("{0}?{1}{2}", strUrl, "classid=", classId);
				strUrl = String.Format("{0}&{1}&{2}", strUrl, ("size=" + pageSize), ("startIndex=" + 1));
				strUrl = string.Format("{0}&pubfrom={1}&pubto={2}", strUrl, begindate, enddate);
				InitPaging(strUrl);
			}

		}

		//跳转到某一页
		private void JumpTo()
		{
			//获取URL
			string strUrl = String.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), url.TrimStart('/'));
			strUrl = String.Format("{0}?{1}{2}", strUrl, "classid=", classId);
			// Example: with pageSize 20 and pageCurrent 2, startIndex is 20*2+1 = 41.
			strUrl = String.Format("{0}&{1}&{2}", strUrl, ("size=" + pageSize), ("startIndex=" + ((pageSize * pageCurrent) + 1)));
			strUrl = string.Format("{0}&pubfrom={1}&pubto={2}", strUrl, begindate, enddate);

			//展示当前数据
			this.jxmlBrowser.Navigate(strUrl, TemplateConfig.GetXSLTUrl(xsl));

		}



		/// <summary>
		/// 查询
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bntSearch_Click(object sender, EventArgs e)
		{

			pageCurrent = 0;
			pageCount = 0;

			// The placeholder custom format means a picker was never changed. ValueChanged clears
			// that format, so only dates the user picked are validated and used.
			if (beginDateTime.CustomFormat != "请选择日期" && endDateTime.CustomFormat != "请选择日期")
			{

				// The day strings are compared first, so a begin value on the same day as the end
				// passes even if its time of day is later.
				if (beginDateTime.Value.ToString("yyyy-MM-dd") != endDateTime.Value.ToString("yyyy-MM-dd") && beginDateTime.Value > endDateTime.Value)
				{
					MessageBox.Show("起始日期不能大于结束日期");
					return;
				}
			}

			System.DateTime tempDate = new System.DateTime();
			System.TimeSpan span = new System.TimeSpan(1, 0, 0, 0);
			if (beginDateTime.CustomFormat != "请选择日期")
			{
				begindate = this.beginDateTime.Value.ToString("yyyy-MM-dd");
			}

			if (endDateTime.CustomFormat != "请选择日期")
			{
				// The end filter is sent as the day after the picked end date, since span is one
				// day.
				tempDate = endDateTime.Value + span;
				enddate = tempDate.ToString("yyyy-MM-dd");
			}

			//获取URL
			string strUrl = String.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), url.TrimStart('/'));
			strUrl = String.Format("{0}?{1}{2}", strUrl, "classid=", classId);
			strUrl = String.Format("{0}&{1}&{2}", strUrl, ("size=" + pageSize), ("startIndex=" + 1));
			strUrl = string.Format("{0}&pubfrom={1}&pubto={2}", strUrl, begindate, enddate);

			//展示当前数据
			this.jxmlBrowser.Navigate(strUrl, TemplateConfig.GetXSLTUrl(xsl));

			// The list was already navigated to page one above, so this call only recomputes the
			// page count for the new filters.
			InitPaging(strUrl);
		}

		private void beginDateTime_ValueChanged(object sender, EventArgs e)
		{
			this.beginDateTime.CustomFormat = null;
		}


		private void endDateTime_ValueChanged(object sender, EventArgs e)
		{
			this.endDateTime.CustomFormat = null;
		}

		/// <summary>
		/// 分页
		/// </summary>
		/// <param name="mURL"></param>
		private void InitPaging(string mURL)
		{
			try
			{
				int max = 0;
				// The background delegate writes max, and the completion delegate reads it to set
				// the pager's total.
				Utility.ExecuteAsync(() =>
					{
						//获取RSS分页总数
						max = Utility.GetRssPageCount(mURL);
					},
					() =>
					{
						//设置分页器
						this.gridViewPagination.NMax = max;
					},
					this.gridViewPagination);


				// These lines run right after ExecuteAsync returns, while NMax is assigned only in
				// the completion delegate.
				this.gridViewPagination.PageSize = this.pageSize;
				this.gridViewPagination.Paging();
			}
			catch (Exception er)
			{
				// Exceptions raised while starting the work are shown in a message box instead of
				// propagating.
				MessageBox.Show(er.Message);
			}
		}

		#region 组件设计器生成的代码

		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
		private MacroDataSearchItem macroDataSearchItem;
		private JXMLBrowser jxmlBrowser;
		private NewsReadingChart newsReadingChart;
		private System.Windows.Forms.Panel jPanel1;
		private System.Windows.Forms.DateTimePicker endDateTime;
		private System.Windows.Forms.DateTimePicker beginDateTime;
		private System.Windows.Forms.Button bntSearch;
		private System.Windows.Forms.Label jLabel2;
		private System.Windows.Forms.Label jLabel1;
		private GridViewPagination gridViewPagination;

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

		/// <summary>
		/// Builds a four-row layout: search bar (35 px), chart (about 55%), date and pager bar (35
		/// px), and list browser (about 45%). Both pickers start with the placeholder format that
		/// bntSearch_Click checks.
		/// </summary>
		private void InitializeComponent()
		{
			this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.macroDataSearchItem = new MacroDataSearchItem();
			this.newsReadingChart = new NewsReadingChart();
			this.jxmlBrowser = new JXMLBrowser();
			this.jPanel1 = new System.Windows.Forms.Panel();
			this.gridViewPagination = new GridViewPagination();
			this.endDateTime = new System.Windows.Forms.DateTimePicker();
			this.beginDateTime = new System.Windows.Forms.DateTimePicker();
			this.bntSearch = new System.Windows.Forms.Button();
			this.jLabel2 = new System.Windows.Forms.Label();
			this.jLabel1 = new System.Windows.Forms.Label();
			this.jTableLayoutPanel.SuspendLayout();
			this.jPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// jTableLayoutPanel
			// 
			this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
			this.jTableLayoutPanel.ColumnCount = 1;
			this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.jTableLayoutPanel.Controls.Add(this.macroDataSearchItem, 0, 0);
			this.jTableLayoutPanel.Controls.Add(this.newsReadingChart, 0, 1);
			this.jTableLayoutPanel.Controls.Add(this.jxmlBrowser, 0, 3);
			this.jTableLayoutPanel.Controls.Add(this.jPanel1, 0, 2);
			this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.jTableLayoutPanel.Name = "jTableLayoutPanel";
			this.jTableLayoutPanel.RowCount = 4;
			this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55.44444F));
			this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.55556F));
			this.jTableLayoutPanel.Size = new System.Drawing.Size(800, 600);
			this.jTableLayoutPanel.TabIndex = 0;
			// 
			// macroDataSearchItem
			// 
			this.macroDataSearchItem.BackColor = System.Drawing.SystemColors.Control;
			this.macroDataSearchItem.BeginDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.macroDataSearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.macroDataSearchItem.Location = new System.Drawing.Point(0, 0);
			this.macroDataSearchItem.Margin = new System.Windows.Forms.Padding(0);
			this.macroDataSearchItem.Name = "macroDataSearchItem";
			this.macroDataSearchItem.Size = new System.Drawing.Size(800, 35);
			this.macroDataSearchItem.TabIndex = 0;
			// 
			// newsReadingChart
			// 
			this.newsReadingChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.newsReadingChart.BeginDate = 0;
			this.newsReadingChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.newsReadingChart.EndDate = 0;
			this.newsReadingChart.IsAbsolute = false;
			this.newsReadingChart.IsMA = false;
			this.newsReadingChart.IsMajorGridVisible = false;
			this.newsReadingChart.Location = new System.Drawing.Point(0, 35);
			this.newsReadingChart.Margin = new System.Windows.Forms.Padding(0);
			this.newsReadingChart.MAValue = 0;
			this.newsReadingChart.Name = "newsReadingChart";
			this.newsReadingChart.NewsID = 0;
			this.newsReadingChart.RemotingService = null;
			this.newsReadingChart.Size = new System.Drawing.Size(800, 293);
			this.newsReadingChart.TabIndex = 2;
			this.newsReadingChart.TypeID = 0;
			// 
			// jxmlBrowser
			// 
			this.jxmlBrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
			this.jxmlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jxmlBrowser.Location = new System.Drawing.Point(0, 363);
			this.jxmlBrowser.Margin = new System.Windows.Forms.Padding(0);
			this.jxmlBrowser.Name = "jxmlBrowser";
			this.jxmlBrowser.ScrollBarsEnabled = true;
			this.jxmlBrowser.Size = new System.Drawing.Size(800, 237);
			this.jxmlBrowser.TabIndex = 1;
			// 
			// jPanel1
			// 
			this.jPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.jPanel1.Controls.Add(this.gridViewPagination);
			this.jPanel1.Controls.Add(this.endDateTime);
			this.jPanel1.Controls.Add(this.beginDateTime);
			this.jPanel1.Controls.Add(this.bntSearch);
			this.jPanel1.Controls.Add(this.jLabel2);
			this.jPanel1.Controls.Add(this.jLabel1);
			this.jPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jPanel1.Location = new System.Drawing.Point(0, 328);
			this.jPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.jPanel1.Name = "jPanel1";
			this.jPanel1.Size = new System.Drawing.Size(800, 35);
			this.jPanel1.TabIndex = 3;
			// 
			// gridViewPagination
			// 
			this.gridViewPagination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gridViewPagination.BackColor = System.Drawing.SystemColors.Control;
			this.gridViewPagination.Location = new System.Drawing.Point(456, 3);
			this.gridViewPagination.Margin = new System.Windows.Forms.Padding(0);
			this.gridViewPagination.Name = "gridViewPagination";
			this.gridViewPagination.NMax = 0;
			this.gridViewPagination.PageSize = 0;
			this.gridViewPagination.Size = new System.Drawing.Size(344, 30);
			this.gridViewPagination.TabIndex = 6;
			// 
			// endDateTime
			// 
			this.endDateTime.CustomFormat = "请选择日期";
			this.endDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.endDateTime.Location = new System.Drawing.Point(258, 6);
			this.endDateTime.Name = "endDateTime";
			this.endDateTime.Size = new System.Drawing.Size(111, 21);
			this.endDateTime.TabIndex = 5;
			this.endDateTime.ValueChanged += new System.EventHandler(this.endDateTime_ValueChanged);
			// 
			// beginDateTime
			// 
			this.beginDateTime.CustomFormat = "请选择日期";
			this.beginDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.beginDateTime.Location = new System.Drawing.Point(64, 6);
			this.beginDateTime.Name = "beginDateTime";
			this.beginDateTime.Size = new System.Drawing.Size(112, 21);
			this.beginDateTime.TabIndex = 4;
			this.beginDateTime.ValueChanged += new System.EventHandler(this.beginDateTime_ValueChanged);
			// 
			// bntSearch
			// 
			this.bntSearch.BackColor = System.Drawing.SystemColors.Control;
			this.bntSearch.Location = new System.Drawing.Point(375, 6);
			this.bntSearch.Name = "bntSearch";
			this.bntSearch.Size = new System.Drawing.Size(48, 21);
			this.bntSearch.TabIndex = 3;
			this.bntSearch.Text = "查询";
			this.bntSearch.UseVisualStyleBackColor = false;
			this.bntSearch.Click += new System.EventHandler(this.bntSearch_Click);
			// 
			// jLabel2
			// 
			this.jLabel2.AutoSize = true;
			this.jLabel2.BackColor = System.Drawing.SystemColors.Control;
			this.jLabel2.Location = new System.Drawing.Point(194, 11);
			this.jLabel2.Name = "jLabel2";
			this.jLabel2.Size = new System.Drawing.Size(65, 12);
			this.jLabel2.TabIndex = 2;
			this.jLabel2.Text = "结束日期：";
			// 
			// jLabel1
			// 
			this.jLabel1.AutoSize = true;
			this.jLabel1.BackColor = System.Drawing.SystemColors.Control;
			this.jLabel1.Location = new System.Drawing.Point(4, 12);
			this.jLabel1.Name = "jLabel1";
			this.jLabel1.Size = new System.Drawing.Size(65, 12);
			this.jLabel1.TabIndex = 1;
			this.jLabel1.Text = "开始日期：";
			// 
			// MacroDataCombine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.jTableLayoutPanel);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "MacroDataCombine";
			this.Size = new System.Drawing.Size(800, 600);
			this.jTableLayoutPanel.ResumeLayout(false);
			this.jPanel1.ResumeLayout(false);
			this.jPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

	}
}
