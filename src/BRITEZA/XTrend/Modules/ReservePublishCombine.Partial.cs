/*
 * Shows a paged, XSLT-rendered list of scheduled disclosure items and rebuilds its query whenever
 * the user changes the disclosure period or the share type. The constructor works out two
 * publication-date windows from the current month, labels the toolbar with them, and wires the
 * browser, pager, toolbar and radio events. Each user action first updates the shared fields
 * searchItem, urlSearchItem, stype and pageCurrent, then calls InitPaging and JumpTo in that
 * order. Both of those build the same base URL from the RSS host resource, URL, ClassId and
 * urlSearchItem, so the fields must be set before either is called.
 */
namespace BRITEZA.XTrend.Modules
{
	using System;
	using System.Windows.Forms;

	using BRITEZA.RENRILIN.IoC;
	using BRITEZA.RENRILIN.MVC.EventBroker;
	using BRITEZA.RENRILIN.MVC.SmartParts;
	using BRITEZA.XTrend.Common;
	using BRITEZA.XTrend.Controls;
	using BRITEZA.XTrend.Data;
	using BRITEZA.XTrend.GDI;
	using System.Xml.XPath;

	/// <summary>
	/// 预约披露情报提示
	/// </summary>
	[SmartPart]
	[CombineInfo("情报提示 -- 预约披露")]
	public partial class ReservePublishCombine : JUserControl
	{
		/// <summary>
		/// 每页所含条目大小
		/// </summary>
		private int pageSize = 20;

		/// <summary>
		/// 页数数目
		/// </summary>
		private int pageCount = 0;

		/// <summary>
		/// 当前页
		/// </summary>
		private int pageCurrent = 0;

		//是否选择情报A/B股
		private bool isChange = false;

		/// <summary>
		/// Share-type query parameter; RadioButton_CheckedChanged switches it between stype=101
		/// (ARadio) and stype=102 (BRadio). The period handlers append it to whichever date window
		/// is chosen.
		/// </summary>
		private string stype = "stype=101";
		//链接查询字符
		private string searchItem = null;

		/// <summary>
		/// The two date windows set by the constructor's month switch: date0 backs toolbar item 0
		/// and the first view, date1 backs toolbar item 1.
		/// </summary>
		private string date0 = null;
		private string date1 = null;

		private ViewController viewController;
		/// <summary>
		/// Set-only; the browser's progress and new-window handlers call through it, so it must be
		/// assigned before the browser navigates.
		/// </summary>
		[CreateNew]
		public ViewController ViewController
		{
			set { viewController = value; }
		}

		private string url;
		/// <summary>
		/// This and the next three target parameters turn null into an empty string, so later
		/// IsNullOrEmpty checks and string formatting see "" rather than null.
		/// </summary>
		[TargetParameter("URL")]
		public string URL
		{
			get { return url; }
			set { url = value == null ? string.Empty : value; }
		}

		private string xsl;
		[TargetParameter("XSLT")]
		public string XSLT
		{
			get { return xsl; }
			set { xsl = value == null ? string.Empty : value; }
		}

		private string classId;
		[TargetParameter("ClassId")]
		public string ClassId
		{
			get { return classId; }
			set { classId = value == null ? string.Empty : value; }
		}

		private string urlSearchItem;
		[TargetParameter("链接查询字符串")]
		public string UrlSearchItem
		{
			get { return urlSearchItem; }
			set { urlSearchItem = value == null ? string.Empty : value; }
		}

		/// <summary>
		/// Runs for every entry-view event but only acts when the target affects this control and
		/// the user has not yet picked a period or share type; after any pick, isChange stays true
		/// and re-entering keeps the user's query and page.
		/// </summary>
		[EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
		public void OnEntryView(object sender, JEventArgs<Target> e)
		{
			if (e.Data.Affect(this))
			{
				//操作频率,第一次显示时触发
				if (!isChange)
				{
					// The first view always uses the date0 window with the current stype and
					// starts from page 0.
					searchItem = date0;
					urlSearchItem = string.Format("{0}&{1}", date0, stype);
					pageCurrent = 0;
					InitPaging();
					JumpTo();
				}
			}
		}

		public ReservePublishCombine()
		{
			InitializeComponent();
			jxmlBrowser.ProgressChanged += delegate(object sender, WebBrowserProgressChangedEventArgs e)
			{
				// Forwards browser download progress, cast to Int32, to the view controller's
				// progress display.
				viewController.SetProgress((Int32)e.CurrentProgress, (Int32)e.MaximumProgress, "正在获取预约披露数据");
			};
			jxmlBrowser.BeforeNewWindow += delegate(object sender, WebBrowserExtendedNavigatingEventArgs e)
			{
				// New browser windows open through the view controller's dialog instead, and
				// Cancel stops the browser from opening its own window.
				viewController.WebShowDialog(e.Url, "YuYuePiLou");
				e.Cancel = true;
			};
            //得到页数									
            gridViewPagination1.OnButtonClick += delegate(object sender, PageEventArgs e)
            {
                // The pager reports a 1-based page while JumpTo works 0-based, so page 3 becomes
                // pageCurrent 2.
                pageCount = e.PageCount;
                pageCurrent = e.PageCurrent - 1;

                JumpTo();
			};

            //标记按扭
            int year = System.DateTime.Now.Year;
            int preYear = year - 1;
            int nextYear = year + 1;
            string sYear = year.ToString();
            string spreYear = preYear.ToString();
            string snextYear = nextYear.ToString();
          
            // Picks two consecutive one-month publication windows from the current month; each
            // window runs from the first of one month to the first of the next. Toolbar item 0
            // names the date0 window and item 1 names the date1 window.
            switch (DateTime.Now.Month)
            {
                case 1:
                    // In months 1 to 4 of year Y, date0 spans (Y-1)-12-1 to Y-1-1 and date1 spans
                    // Y-3-1 to Y-4-1.
                    date0 = "pubfrom=" + spreYear + "-12-1&pubto=" + sYear + "-1-1";
                    date1 = "pubfrom=" + sYear + "-3-1&pubto=" + sYear + "-4-1";
                    jButtonToolbar.Items = new string[] { spreYear + "年报", sYear + "年一季报" };
                    break;

                case 2:
                    date0 = "pubfrom=" + spreYear + "-12-1&pubto=" + sYear + "-1-1";
                    date1 = "pubfrom=" + sYear + "-3-1&pubto=" + sYear + "-4-1";
                    jButtonToolbar.Items = new string[] { spreYear + "年报", sYear + "年一季报" };
                    break;

                case 3:
                    date0 = "pubfrom=" + spreYear + "-12-1&pubto=" + sYear + "-1-1";
                    date1 = "pubfrom=" + sYear + "-3-1&pubto=" + sYear + "-4-1";
                    jButtonToolbar.Items = new string[] { spreYear + "年报", sYear + "年一季报" };
                    break;

                case 4:
                    date0 = "pubfrom=" + spreYear + "-12-1&pubto=" + sYear + "-1-1";
                    date1 = "pubfrom=" + sYear + "-3-1&pubto=" + sYear + "-4-1";
                    jButtonToolbar.Items = new string[] { spreYear + "年报", sYear + "年一季报" };
                    break;
				
                case 5:
                    date0 = "pubfrom=" + spreYear + "-12-1&pubto=" + sYear + "-1-1";
                    date1 = "pubfrom=" + sYear + "-6-1&pubto=" + sYear + "-7-1";
                    jButtonToolbar.Items = new string[] { spreYear + "年报", sYear + "半年报" };
                    break;

                case 6:
                    date0 = "pubfrom=" + spreYear + "-12-1&pubto=" + sYear + "-1-1";
                    date1 = "pubfrom=" + sYear + "-6-1&pubto=" + sYear + "-7-1";
                    jButtonToolbar.Items = new string[] { spreYear + "年报", sYear + "半年报" };
                    break;
                // Months 7 and 8 move both windows forward: date0 becomes the June window and
                // date1 the September window of the same year.
                case 7:
                    date0 = "pubfrom=" + sYear + "-6-1&pubto=" + sYear + "-7-1";
                    date1 = "pubfrom=" + sYear + "-9-1&pubto=" + sYear + "-10-1";
                    jButtonToolbar.Items = new string[] { sYear + "年半年报", sYear + "年三季报" };
                    break;

                case 8:
                    date0 = "pubfrom=" + sYear + "-6-1&pubto=" + sYear + "-7-1";
                    date1 = "pubfrom=" + sYear + "-9-1&pubto=" + sYear + "-10-1";
                    jButtonToolbar.Items = new string[] { sYear + "年半年报", sYear + "年三季报" };
                    break;


                case 9:
                    date0 = "pubfrom=" + sYear + "-9-1&pubto=" + sYear + "-10-1";
                    date1 = "pubfrom=" + sYear + "-12-1&pubto=" + snextYear + "-1-1";
                    jButtonToolbar.Items = new string[] { sYear + "年三季报", sYear + "年报" };
                    break;

                case 10:
                    date0 = "pubfrom=" + sYear + "-9-1&pubto=" + sYear + "-10-1";
                    date1 = "pubfrom=" + sYear + "-12-1&pubto=" + snextYear + "-1-1";
                    jButtonToolbar.Items = new string[] { sYear + "年三季报", sYear + "年报" };
                    break;
                // Months 11 and 12 roll date1 into the next year: with year Y, date0 is Y-12-1 to
                // (Y+1)-1-1 and date1 is (Y+1)-3-1 to (Y+1)-4-1.
                case 11:
                    date0 = "pubfrom=" + sYear + "-12-1&pubto=" + snextYear + "-1-1";
                    date1 = "pubfrom=" + snextYear + "-3-1&pubto=" + snextYear + "-4-1";
                    jButtonToolbar.Items = new string[] { sYear + "年报", snextYear + "年一季报" };
                    break;

                case 12:
                    date0 = "pubfrom=" + sYear + "-12-1&pubto=" + snextYear + "-1-1";
                    date1 = "pubfrom=" + snextYear + "-3-1&pubto=" + snextYear + "-4-1";
                    jButtonToolbar.Items = new string[] { sYear + "年报", snextYear + "年一季报" };
                    break;

            }
            // Init is called only after Items has been set by the switch above.
            jButtonToolbar.Init();
            jButtonToolbar.ItemClick += delegate(object sender, ItemEventArgs e)
            {
                isChange = true;
                pageCount = 0;
                pageCurrent = 0;
                // Any other index leaves the query unchanged, yet isChange and the page counters
                // are still reset above.
                switch (e.Index)
                {
                    case 0:
                        searchItem = date0;
                        urlSearchItem = string.Format("{0}&{1}", searchItem, stype);
                        InitPaging();
                        JumpTo();
                        break;
                    case 1:
                        searchItem = date1;
                        urlSearchItem = string.Format("{0}&{1}", searchItem, stype);
                        InitPaging();
                        JumpTo();
                        break;
                }
            };

		}

		#region 辅助方法
		//跳转页面
		private void JumpTo()
		{
			// Builds the request URL and loads it with the XSLT template. Parameters are added in
			// a fixed order (classid, then the search string, then size and startIndex), and each
			// one uses '?' if the URL has none yet and '&' otherwise.
			string _Url = "http://{0}/{1}";
			string rss = Resx.GetObject<string>("RSS");
			// Trimming the host's trailing slash and the path's leading slash makes exactly one
			// slash join them.
			string url = string.Format(_Url, rss.TrimEnd('/'), this.url.TrimStart('/'));
			if (!string.IsNullOrEmpty(classId))
			{
                // classid, when set, is the first query parameter and carries the '?'; without it
                // the first parameter below carries it.
                url = string.Format("{0}?{1}{2}", url, "classid=", classId);
			}
            if (!string.IsNullOrEmpty(urlSearchItem))
            {
                url = string.Format("{0}{1}{2}", url, url.Contains("?") ? "&" : "?", urlSearchItem);
            }


            // startIndex is 1-based: with pageSize 20 and pageCurrent 2, the URL ends with
            // size=20&startIndex=41.
            url = string.Format("{0}{1}{2}&{3}", url, url.Contains("?") ? "&" : "?", "size=" + pageSize, "startIndex=" + ((pageSize * pageCurrent) + 1));

			jxmlBrowser.Navigate(url, TemplateConfig.GetXSLTUrl(xsl));
		}

		//初始化分页面板
		private void InitPaging()
		{
			try
			{
                // Builds the same URL as JumpTo, but without size and startIndex, so the item
                // count covers the whole query.
                string _Url = "http://{0}/{1}";
                string rss = Resx.GetObject<string>("RSS");
                string mURL = string.Format(_Url, rss.TrimEnd('/'), this.url.TrimStart('/'));
                if (!string.IsNullOrEmpty(classId))
                {
                    mURL = string.Format("{0}?{1}{2}", mURL, "classid=", classId);
                }
                if (!string.IsNullOrEmpty(this.urlSearchItem))
                {
                    mURL = string.Format("{0}{1}{2}", mURL, mURL.Contains("?") ? "&" : "?", this.urlSearchItem);
                }
                int max = 0;
                // The first delegate fetches the page count into max and the second assigns it to
                // the pager's NMax; the pager control is passed as the third argument.
                Utility.ExecuteAsync( () => { max = Utility.GetRssPageCount(mURL); },
                    () =>
                    {
                        this.gridViewPagination1.NMax = max;
                    }
                    ,gridViewPagination1);
                // PageSize and Paging() are called right after ExecuteAsync is started and do not
                // wait for NMax to be assigned.
                gridViewPagination1.PageSize = pageSize;
                gridViewPagination1.Paging();
			}
			catch (Exception error)
			{
				// Any exception raised while the URL is built or the fetch is started is shown in
				// a message box rather than thrown.
				MessageBox.Show(error.Message);
			}
		}
		#endregion

		/// <summary>
		/// Switching the share type keeps the selected date window in searchItem, sets isChange so
		/// OnEntryView stops resetting the query, and reloads from page 0.
		/// </summary>
		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			isChange = true;
			this.pageCount = 0;
			this.pageCurrent = 0;
            if (ARadio.Checked)
            {
                // urlSearchItem is rebuilt here as well as stype, so the InitPaging and JumpTo
                // calls below already use the new share type.
                urlSearchItem = searchItem + "&stype=101";
                stype = "stype=101";
                InitPaging();
                JumpTo();
            }
            if (BRadio.Checked)
            {
                urlSearchItem = searchItem + "&stype=102";
                stype = "stype=102";
                InitPaging();
                JumpTo();
            }
		}
	}
}
