/*
 * Lists research reports fetched as RSS and previews the selected one in the embedded browser.
 * Every request is built from shared fields: `url` is the listing path picked by the toolbar tab,
 * `urlSearchItem` is the filter query, and `pageSize`/`pageCurrent` give the page. A tab click,
 * the search button or the entry-view event first sets `url` and `urlSearchItem`, then calls
 * `InitPaging` for the total count and `JumpTo` for the rows. `JumpTo` parses the feed into a
 * DataTable bound to the grid and sends the first row's link to the browser. Grid clicks either
 * preview a link or queue a download.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Xml;
using System.IO;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 研报浏览窗口
    /// </summary>
    [SmartPart, CombineInfo("研报浏览")]
    public partial class ReportBrowseCombine : JobView
    {
        /// <summary>
        /// Used both as the pagination control's page size and as the `size=` query value, so each
        /// request asks for exactly one page.
        /// </summary>
        private int pageSize = 30;      //每页显示记录数
        private int pageCount = 0;      //总页数
        /// <summary>
        /// Zero-based here; `GetUrl` turns it into the feed's one-based `startIndex`.
        /// </summary>
        private int pageCurrent = 0;    //当前页         
        private string searchStr = string.Empty;            //搜索字符串
        /// <summary>
        /// Path part of the listing address, joined to the host from the "RSS" resource in `GetUrl`
        /// and `InitPaging`.
        /// </summary>
        private string url = string.Empty;                  //URL
        /// <summary>
        /// Query fragment of name=value pairs joined by '&amp;'. A leading '&amp;' is allowed
        /// because it is trimmed before use.
        /// </summary>
        private string urlSearchItem = string.Empty;        //URL搜索字段         
        private DateTime searchBeginDate;                   //搜索时间起点
        private DateTime searchEndDate;                     //搜索的时间终点         
        /// <summary>
        /// Index into the toolbar items. Index 1 switches the browser to a fixed message instead of
        /// navigating to report links.
        /// </summary>
        private int currentItemIndex = 0;                   //当前所选项索引
        private string searchInstituteName = string.Empty;  //机构名称
        private string searchAnalystName = string.Empty;    //分析师名称
        private string searchStockCode = string.Empty;      //股票代码
        private string searchCFname = string.Empty;         //行业名称 
        /// <summary>
        /// Injected through the `[CreateNew]` setter. It must be set before `OnLoad` and before any
        /// `JumpTo`, which both use it.
        /// </summary>
        private ViewController viewController;              //操作部件        
        private OperController operController;              //工作项
        /// <summary>
        /// Only the exact value "1" turns on the one-month default window in `OnEntryView`.
        /// </summary>
        private string useDefaultDate;                      //是否启用默认日期
        /// <summary>
        /// "0" means the current entry parameters were already applied. `OnEntryView` returns early
        /// on it and writes it back after a load.
        /// </summary>
        private string searchItemsChanged;                   //搜索条件是否发生变化        
        
             
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportBrowseCombine()
        {
            InitializeComponent();            
            ReportView.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            reportBrowseSearchItems.ResetSearchBar();
            // The pagination event reports a one-based page, so one is subtracted to keep
            // `pageCurrent` zero-based. For example, page 3 gives pageCurrent 2, and with pageSize
            // 30 `GetUrl` then sends startIndex=61.
            gridViewPagination.OnButtonClick += (delegate(object sender, PageEventArgs e)
            {
                pageCount = e.PageCount;
                pageCurrent = e.PageCurrent-1;
                JumpTo();
            });

            // The position of each label must match the case numbers in the `ItemClick` switch
            // below; the label at index 1 is the one with special browser handling.
            jButtonToolbar.Items = new string[] { "最新研报", "晨会纪要", "公司研究", "行业研究", "投资策略", "宏观研究", "基金研究", "债券研究",  "港股研究", "权证研究", "股指期货" };
            // Called after `Items` is assigned, so the toolbar is built from this list.
            jButtonToolbar.Init();

            // Every tab click returns to the first page before a new address is built.
            jButtonToolbar.ItemClick += (delegate(object sender, ItemEventArgs e) 
            {
                currentItemIndex = e.Index;           
                pageCount = 0;
                pageCurrent = 0;
                // The message appears at once. `JumpTo` clears the browser first and shows the
                // same message again once rows arrive.
                if (currentItemIndex == 1)
                {
                    jWebBrowser1.Clear();
                    jWebBrowser1.DocumentText = "如需查看晨会纪要，请将其下载查看。";
                }
                //网页请求实际分页数是启始索引为1,由0传递到网页请求须加1            
                switch (e.Index)
                {
                    // Every case has the same shape: set which search fields are visible, pick the
                    // listing path, reset the filter to the default month, then request the count
                    // and the first page. Only cases 0 and 3 show the institute category; only
                    // cases 0 and 2 show the stock code field.
                    case 0:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(true);
                        reportBrowseSearchItems.SetStockCodeVisible(true); 
                        //研报浏览_最新研报
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_最新研报));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    case 1:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(false);
                        reportBrowseSearchItems.SetStockCodeVisible(false);                         
                        //研报浏览_晨会纪要
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_晨会纪要));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    case 2:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(false);
                        reportBrowseSearchItems.SetStockCodeVisible(true);
                        //研报浏览_公司研究
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_公司研究));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    case 3:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(true);
                        reportBrowseSearchItems.SetStockCodeVisible(false);
                        //研报浏览_行业研究
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_行业研究));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    case 4:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(false);
                        reportBrowseSearchItems.SetStockCodeVisible(false);
                        //研报浏览_投资策略
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_投资策略));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    case 5:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(false);
                        reportBrowseSearchItems.SetStockCodeVisible(false);
                        //研报浏览_宏观研究
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_宏观研究));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    case 6:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(false);
                        reportBrowseSearchItems.SetStockCodeVisible(false);
                        //研报浏览_基金研究
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_基金研究));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    case 7:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(false);
                        reportBrowseSearchItems.SetStockCodeVisible(false);
                        //研报浏览_债券研究
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_债券研究));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    case 8:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(false);
                        reportBrowseSearchItems.SetStockCodeVisible(false);
                        //研报浏览_港股研究
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_港股研究));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    case 9:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(false);
                        reportBrowseSearchItems.SetStockCodeVisible(false);
                        //研报浏览_权证研究
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_权证研究));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    case 10:
                        reportBrowseSearchItems.SetInstituteCategoryVisible(false);
                        reportBrowseSearchItems.SetStockCodeVisible(false);
                        //研报浏览_股指期货
                        url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_股指期货));
                        InitializeSearchItem(); 
                        InitPaging();
                        JumpTo();
                        break;
                    // Any other index leaves `url` and the grid as they were and sends no request.
                    default:
                        break;
                }
                
                // Runs for every index, including the default branch, which skips
                // `InitializeSearchItem`.
                reportBrowseSearchItems.ResetSearchBar();  
                reportBrowseSearchItems.ResetTimeSearchBar();                
            });

            // `urlSearchItem` is cleared first because `SetUrlSearchItem` only appends to it. If
            // the search text does not split into exactly six fields, the request goes out with no
            // filter at all, not even dates.
            reportBrowseSearchItems.OnSearchButtonClick += (delegate(object sender, EventArgs e) 
            {                
                urlSearchItem = string.Empty;          
                searchStr = reportBrowseSearchItems.SearchStr;                                
                SetUrlSearchItem(searchStr);                               
                pageCount = 0;
                pageCurrent = 0;
                
                // The count and the data request both read the `url` and `urlSearchItem` set just
                // above.
                InitPaging();
                JumpTo();
            });
        }
       
        /// <summary>
        /// 处理点击搜索按钮后重新组织Url 
        /// </summary>
        /// <param name="searchStr"></param>
        private void SetUrlSearchItem(string searchStr)
        {
            // Expects six comma-separated fields in a fixed order: institute, begin date, end
            // date, analyst, industry, stock code. These become source, pubfrom, pubto, author,
            // induName and stockcode.
            string[] searchItems = null;

            if (!string.IsNullOrEmpty(searchStr))
            {
                searchItems = searchStr.Split(',');
            }

            // Any other field count, such as a name containing a comma that yields seven fields,
            // leaves `urlSearchItem` unchanged.
            if (searchItems != null && searchItems.Length == 6)
            {
                // Only source is written without a leading '&'. When it is empty, the first pair
                // added starts with '&', which `GetUrl` and `InitPaging` trim. For example,
                // ",,,,,123456" yields "&stockcode=123456".
                if (!string.IsNullOrEmpty(searchItems[0]))
                {
                    //search item1
                    urlSearchItem = string.Format("{0}{1}={2}", urlSearchItem, "source", Utility.EscapeDataString(searchItems[0]));
                }

                // The dates and the stock code are added as given; only the institute, analyst and
                // industry fields pass through `Utility.EscapeDataString`.
                if (!string.IsNullOrEmpty(searchItems[1]))
                {
                    //search item2
                    urlSearchItem = string.Format("{0}&{1}={2}", urlSearchItem, "pubfrom", searchItems[1]);
                }

                if (!string.IsNullOrEmpty(searchItems[2]))
                {
                    //search item3
                    urlSearchItem = string.Format("{0}&{1}={2}", urlSearchItem, "pubto", searchItems[2]);
                }

                if (!string.IsNullOrEmpty(searchItems[3]))
                {
                    //search item4
                    urlSearchItem = string.Format("{0}&{1}={2}", urlSearchItem, "author", Utility.EscapeDataString(searchItems[3]));
                }

                if (!string.IsNullOrEmpty(searchItems[4]))
                {
                    //search item5
                    urlSearchItem = string.Format("{0}&{1}={2}", urlSearchItem, "induName", Utility.EscapeDataString(searchItems[4]));
                }

                if (!string.IsNullOrEmpty(searchItems[5]))
                {
                    //search item6
                    urlSearchItem = string.Format("{0}&{1}={2}", urlSearchItem, "stockcode", searchItems[5]);
                }

            }
            
        }
        protected override void OnLoad(EventArgs e)
        {
            // The base class runs first, then the work item registration.
            base.OnLoad(e);

            // The registration is skipped in the designer. At run time it needs `viewController`
            // to be injected already.
            if (!this.DesignMode)
            {
                this.viewController.WorkItem.Items.Add(this.reportBrowseSearchItems);
                this.viewController.WorkItem.Items.Add(this.reportBrowseSearchItems.AnalystListView);
                // The name list is loaded only after both controls are registered in the work
                // item.
                reportBrowseSearchItems.InitlizeNameList();
            }

        }

        /// <summary>
        /// Write-only: the container supplies the instance, and the class only reads it through the
        /// field.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        [CreateNew]
        public OperController OperController
        {
            set { operController = value; }
        }

        /// <summary>
        /// 在无任何指定下，浏览自动使用默认日期
        /// </summary>
        private void InitializeSearchItem()
        {
            // The end date is tomorrow and the start is 31 days before that. If today is day D,
            // pubfrom is D-30 and pubto is D+1, both written as yyyy-MM-dd.
            DateTime endDate = DateTime.Today.AddDays(1);
            DateTime beginDate = endDate.AddDays(-31);             
            urlSearchItem = string.Format("{0}={1}&{2}={3}", "pubfrom", beginDate.ToString("yyyy-MM-dd"), "pubto", endDate.ToString("yyyy-MM-dd"));
            // Clears the search bar so the visible fields match the default filter just set.
            reportBrowseSearchItems.ResetTimeSearchBar();
            reportBrowseSearchItems.ResetSearchBar();  
        }

        /// <summary>
        /// 订阅首页研报搜索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]

        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Acts only when the event's target affects this view. The `TargetParameter`
            // properties below supply the search values read here.
            if (e.Data.Affect(this))
            {
                if (searchItemsChanged == "0")
                {
                    return;
                }

                // A handled entry always restarts from the first page.
                reportBrowseSearchItems.ResetTimeSearchBar();
                pageCount = 0;
                pageCurrent = 0;
                //对于所有参数为空
                if (string.IsNullOrEmpty(searchInstituteName) 
                    && string.IsNullOrEmpty(searchStockCode) 
                    && string.IsNullOrEmpty(searchCFname) 
                    && string.IsNullOrEmpty(searchAnalystName))
                {
                    // With no name or code filter, the latest listing is loaded with the default
                    // month window.
                    url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_最新研报));                    
                    searchEndDate = DateTime.Today.AddDays(1);//显示最近一个月的内容
                    searchBeginDate = searchEndDate.AddDays(-31);
                    //使用默认日期
                    urlSearchItem = string.Format("{0}={1}&{2}={3}", "pubfrom", searchBeginDate.ToString("yyyy-MM-dd"), "pubto", searchEndDate.ToString("yyyy-MM-dd"));                   
                    reportBrowseSearchItems.ResetSearchBar();           
                    InitPaging();
                    JumpTo();
                    searchItemsChanged = "0";
                }
                else
                {
                    if (searchItemsChanged == "0")
                    {
                        return;
                    }
                    //切换标签后操作
                    url = string.Format("{0}", URLFunction.GetUrlStr(URLType.研报浏览_最新研报));
                    // The toolbar is re-initialized and the search bar is filled with the incoming
                    // values before the request is built.
                    jButtonToolbar.Init();
                    reportBrowseSearchItems.SetSearchItem(searchInstituteName, searchStockCode, searchCFname, searchAnalystName);
                    //set time
                    urlSearchItem = string.Empty;
                    string beginDateStr = string.Empty;
                    string endDateStr = string.Empty;
                    //使用默认日期
                    if (useDefaultDate == "1")
                    {                        
                        searchEndDate = DateTime.Today.AddDays(1);//显示最近一个月的内容
                        searchBeginDate = searchEndDate.AddDays(-31);
                        beginDateStr = searchBeginDate.ToShortDateString();
                        endDateStr = searchEndDate.ToShortDateString();         
                    }
                    // The field order must match the six positions read by `SetUrlSearchItem`.
                    // Five commas are always written, so even empty fields give six parts and pass
                    // its length check.
                    StringBuilder searchStrBuilder = new StringBuilder();
                    searchStrBuilder.Append(searchInstituteName);
                    searchStrBuilder.Append(",");
                    searchStrBuilder.Append(beginDateStr);
                    searchStrBuilder.Append(",");
                    searchStrBuilder.Append(endDateStr);
                    searchStrBuilder.Append(",");
                    searchStrBuilder.Append(searchAnalystName);
                    searchStrBuilder.Append(",");                    
                    searchStrBuilder.Append(searchCFname);
                    searchStrBuilder.Append(",");
                    searchStrBuilder.Append(searchStockCode);                    
                    searchStr = searchStrBuilder.ToString();
                    SetUrlSearchItem(searchStr);
                    pageCount = 0;
                    pageCurrent = 0;
                    InitPaging();
                    JumpTo();
                    // Later events without a new change return at the early check above.
                    searchItemsChanged = "0";
                }
            }
        }
              
        /// <summary>
        /// 获取URL
        /// </summary>
        /// <returns></returns>
        private string GetUrl()
        {            
            // `TrimEnd`/`TrimStart` keep a single '/' between the resource host and the listing
            // path.
            string xmlUrl = "http://{0}/{1}";
            string reportBrowseUrl = Resx.GetObject<string>("RSS");                                            
            string urlAll = string.Format(xmlUrl, reportBrowseUrl.TrimEnd('/'), url.TrimStart('/'));
            // The filter is trimmed of a leading '&' and joined with exactly one '&'.
            if (!string.IsNullOrEmpty(urlSearchItem))
            {
                urlAll = string.Format("{0}&{1}", urlAll, urlSearchItem.TrimStart('&'));
            }

            // startIndex is one-based: pageSize 30 and pageCurrent 0 give startIndex=1, and
            // pageCurrent 1 gives startIndex=31.
            urlAll = string.Format("{0}&{1}&{2}", urlAll, "size=" + pageSize, "startIndex=" + (pageSize * pageCurrent + 1)); //加上新加改加的几个参数属性
            return urlAll;                        
        }
        private int jumps = 0;

        /// <summary>
        /// 跳转方法
        /// </summary>
        private void JumpTo()
        {
            // The browser is emptied right away, so the previous preview never stays next to a new
            // list.
            jWebBrowser1.Clear();
            // A request made after this one (a tab selected on entry, then the entry's search)
            // answers for the list; this one's late answer is dropped.
            int jump = ++jumps;
            // The first delegate replaces this captured table, and the second delegate binds
            // whatever it holds.
            DataTable reportDataTable = new DataTable();
            Utility.ExecuteAsync(
                () =>
                {
                    // Progress is reported as step 1 of 2 before the download and set to 2 of 2 on
                    // completion or error.
                    viewController.SetProgress(1, 2, "正在获取研报数据");
                    reportDataTable = this.GetReportDataTableFromRss(this.GetUrl());
                },
                () =>
                { 
                    // A superseded request also skips its final progress update; the newer request
                    // finishes it.
                    if (jump != jumps) return;
                    ReportView.DataSource = reportDataTable;
                    
                    // An empty result leaves the browser cleared. Otherwise the first row is
                    // previewed, or on the morning-notes tab the fixed message is shown.
                    if (reportDataTable.Rows.Count > 0)
                    {
                        if (currentItemIndex == 1)
                        {
                            jWebBrowser1.Clear();
                            jWebBrowser1.DocumentText = "如需查看晨会纪要，请将其下载查看。";
                        }
                        else
                        {
                            this.jWebBrowser1.Navigate(reportDataTable.Rows[0]["Link"].ToString());
                        }
                    }
                    viewController.SetProgress(2, 2, string.Empty);
                },
                (ex) =>
                {
                    // The progress bar is closed before the error text is shown.
                    viewController.SetProgress(2, 2, string.Empty);
                    MessageBox.Show("获取研报错误: " + ex.Message); 
                },
                this.ReportView);
        }

        /// <summary>
        /// 从rss地址中获取研报列表
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public DataTable GetReportDataTableFromRss(string url)
        {   
            // These column names must match the grid columns' `DataPropertyName` values for
            // binding. The row writes below use index positions in this order: 0 Title through 7
            // Creator.
            DataTable reportDataTable = new DataTable();
            reportDataTable.Columns.Add("Title", typeof(string));
            reportDataTable.Columns.Add("Link", typeof(string));
            reportDataTable.Columns.Add("FilePathUrl", typeof(string));
            reportDataTable.Columns.Add("Length", typeof(string));
            reportDataTable.Columns.Add("Category", typeof(string));
            reportDataTable.Columns.Add("PubDate", typeof(string));
            reportDataTable.Columns.Add("Organization", typeof(string));
            reportDataTable.Columns.Add("Creator", typeof(string));
            XmlDocument xmlDoc;          
            WebClient wc = new WebClient();
            try 
            {
                using (Stream stream = wc.OpenRead(url))
                {   
                    TextReader textReader = new StreamReader(stream);                    
                    XmlTextReader reader = new XmlTextReader(textReader);                    
                    // With no resolver, external DTDs and entities are not fetched while parsing.
                    reader.XmlResolver = null;
                    
                    if (reader.ReadState == ReadState.Error)
                    {
                        return reportDataTable;
                    }
                    
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(reader);                    
                    if (xmlDoc.HasChildNodes)
                    {
                        // Only `rss/channel/item` elements become rows; a feed with none gives an
                        // empty table.
                        XmlNodeList xmlNodeList = xmlDoc.SelectNodes("rss/channel/item");
                        XmlNode xmlNodeForOne;
                        for (int i = 0; i < xmlNodeList.Count; i++)
                        {
                            // A missing child element leaves its column null, which the grid shows
                            // as "--".
                            DataRow rssDataRow = reportDataTable.NewRow();
                            //标题
                            xmlNodeForOne = xmlNodeList.Item(i).SelectSingleNode("title");                            
                            if(xmlNodeForOne!=null)
                            {
                                rssDataRow[0] = xmlNodeForOne.InnerText;
                            }                             
                           
                            //链接
                            xmlNodeForOne = xmlNodeList.Item(i).SelectSingleNode("link");
                            if (xmlNodeForOne != null)
                            {
                                rssDataRow[1] = xmlNodeForOne.InnerText;
                            }

                            //下载链接
                            xmlNodeForOne = xmlNodeList.Item(i).SelectSingleNode("enclosure");
                            if (xmlNodeForOne != null)
                            {
                                // The download address and size come from the `url` and `length`
                                // attributes of `enclosure`, which feed the hidden FilePathUrl and
                                // Length columns.
                                rssDataRow[2] = xmlNodeForOne.Attributes["url"].Value;
                                rssDataRow[3] = xmlNodeForOne.Attributes["length"].Value;
                            }                            
                            //类型
                            xmlNodeForOne = xmlNodeList.Item(i).SelectSingleNode("category");
                            if (xmlNodeForOne != null)
                            {
                                rssDataRow[4] = xmlNodeForOne.InnerText;
                            }
                            //发布时间
                            xmlNodeForOne = xmlNodeList.Item(i).SelectSingleNode("pubDate");
                            if (xmlNodeForOne != null)
                            {                                
                                // The date is parsed and stored as a short-date string in the
                                // current culture, so the column holds text, not a DateTime.
                                rssDataRow[5] = DateTime.Parse(xmlNodeForOne.InnerText).ToShortDateString();
                            }                            
                            
                            //发布机构                            
                            xmlNodeForOne = xmlNodeList.Item(i).SelectSingleNode("guid");
                            if (xmlNodeForOne != null)
                            {                              
                                // The organization column is filled from the `guid` element.
                                rssDataRow[6] = xmlNodeForOne.InnerText;
                            }
                            
                            //发布分析师                            
                            xmlNodeForOne = xmlNodeList.Item(i).ChildNodes[7];
                            // The analyst is taken from the item's eighth child node by position,
                            // not by name. The `ChildNodes` indexer gives null when there are
                            // fewer children, and the column is then left empty.
                            if (xmlNodeForOne != null)
                            {
                                rssDataRow[7] = xmlNodeForOne.InnerText;
                            }                           

                            reportDataTable.Rows.Add(rssDataRow);        
                        }
                        
                    }
                }
            }
            catch (Exception)
            {                
                // Exceptions from the download, the XML parse or a field read end here and do not
                // reach the caller. The rows added before the failure are still returned.
                MessageBox.Show("未找到相关研报");
            }

            return reportDataTable;
        }

        /// <summary>
        /// 点击超链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row, index -1, are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            string downloadUrl = string.Empty;
            string FileType = string.Empty;
            string length = string.Empty;
            string title = string.Empty;
            string pubDate = string.Empty;
            //添加下载
            if (e.ColumnIndex == Column5.Index)
            {
                if (MessageBox.Show("确定要将该研报添加到下载列表吗?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Reads the hidden FilePathUrl and Length columns and the title by column
                    // index. `FileType` is passed on empty.
                    downloadUrl = ReportView.Rows[e.RowIndex].Cells[Column6.Index].Value.ToString();
                    length = ReportView.Rows[e.RowIndex].Cells[Column8.Index].Value.ToString();
                    title = ReportView.Rows[e.RowIndex].Cells[Column1.Index].Value.ToString();
                    ReportDownloadItem item = new ReportDownloadItem(title, downloadUrl, length, FileType);

                    // Adds the item to the download list, then runs the "ReportDownLoadManage"
                    // command to open the download view.
                    ReportDownloadInfo.AddItem(item);
                    //打开工作项
                    
                    operController.ExecuteCommand("ReportDownLoadManage");
                }
            }

        }
        /// <summary>
        /// 计算分页所需的页数
        /// </summary>
        private void InitPaging()
        {
            try
            {
                // Uses the same base address and filter as `GetUrl`, but without
                // `size`/`startIndex`, so the count covers the whole filtered listing.
                string mURL = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), url.TrimStart('/'));
                if (!string.IsNullOrEmpty(urlSearchItem))
                    mURL = string.Format("{0}&{1}", mURL, urlSearchItem.TrimStart('&'));
                int max = 0;
                // Only the count runs in the background. `NMax` is set when it finishes, while
                // `PageSize` and `Paging()` below run right after the call is scheduled.
                Utility.ExecuteAsync(
                 () =>
                 {
                     max = Utility.GetRssPageCount(mURL);
                 },
                 () =>
                 {
                     gridViewPagination.NMax = max;                     
                 },
                gridViewPagination);

                //设置分页工具条的属性
                gridViewPagination.PageSize = pageSize;
                gridViewPagination.Paging();
            }
            catch (Exception ex)
            {                
                // Catches only errors raised while building the address and setting up the
                // pagination control.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 控制窗口分割及控件大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jSplitContainer1_SizeChanged(object sender, EventArgs e)
        {
            // Each panel gets half of this control's height, rounded by `Convert.ToInt32`.
            this.jSplitContainer1.Panel1.Height = Convert.ToInt32((this.Height) * 0.5);
            this.jSplitContainer1.Panel2.Height = Convert.ToInt32((this.Height) * 0.5);
        }

        /// <summary>
        /// Each `TargetParameter` setter turns null into an empty string, so the `IsNullOrEmpty`
        /// checks in `OnEntryView` see unset values as empty.
        /// </summary>
        [TargetParameter("研究机构")]
        public string SearchInstituteName
        {
            get { return this.searchInstituteName; }
            set 
            { 
                this.searchInstituteName = value == null ? string.Empty : value;                
            }
        }

        [TargetParameter("分析师")]
        public string SearchAnalystName
        {
            get { return this.searchAnalystName; }
            set 
            { 
                this.searchAnalystName = value == null ? string.Empty : value;                
            }
        }

        [TargetParameter("股票代码")]
        public string SearchStockCode
        {
            get { return this.searchStockCode; }
            set 
            { 
                this.searchStockCode = value == null ? string.Empty : value;                
            }
        }

        [TargetParameter("行业名称")]
        public string SearchCFname
        {
            get { return this.searchCFname; }
            set 
            { 
                this.searchCFname = value == null ? string.Empty : value;                
            }
        }

        [TargetParameter("是否启用默认日期(最近一个月)")]
        public string UseDefaultDate
        {
            get { return this.useDefaultDate; }
            set { this.useDefaultDate = value; }
        }

        /// <summary>
        /// Selects the first toolbar item and, when the text has "stockcode=", copies the six
        /// characters after it into the search bar. For example, "a=1&amp;stockcode=123456" gives
        /// "123456". If fewer than six characters follow, `Substring` throws and the setter returns
        /// without moving focus.
        /// </summary>
        public string UrlSearchItem
        {
            set 
            { 
                this.urlSearchItem = value == null ? string.Empty : value;
                jButtonToolbar.SetCurrent(0);
                int idx = urlSearchItem.IndexOf("stockcode=");
                if (idx >= 0)
                {
                    try
                    {
                        string stockCode = urlSearchItem.Substring(idx + 10, 6);
                        if (stockCode.Length == 6)
                            reportBrowseSearchItems.SetSearchItem(string.Empty, stockCode, string.Empty, string.Empty);
                    }
                    catch { return; }
                    jButtonToolbar.Focus();
                }
            }
        }

        /// <summary>
        /// `OnEntryView` writes "0" here after a load; another value lets the next entry event run.
        /// </summary>
        [TargetParameter("搜索条件是否发生变化")]
        public string SearchItemsChanged
        {
            get { return searchItemsChanged; }
            set { searchItemsChanged = value; }
        }
        /// <summary>
        /// 晨会纪要，添加链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row clicks are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            string url = string.Empty;
            // The link comes from the hidden Link column. An empty link leaves the browser
            // unchanged, except on the morning-notes tab, which always shows the fixed message.
            url = ReportView.Rows[e.RowIndex].Cells[Column7.Index].Value.ToString();
            if (currentItemIndex == 1)
            {
                jWebBrowser1.Clear();
                jWebBrowser1.DocumentText = "如需查看晨会纪要，请将其下载查看。";
            }
            else if (!string.IsNullOrEmpty(url))
            {
                jWebBrowser1.Navigate(url);
            }
        }
              
    }
}
