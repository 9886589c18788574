/*
 * Builds a market-data side panel that stacks a security banner, a report chart, a tabbed
 * workspace and a bottom toolbar, and keeps them in step with the selected security. Event-broker
 * subscriptions and the security-changed callback rebuild the toolbar's tab list, redraw the
 * charts and request a market snapshot through the injected quote service. Selecting a tab, either
 * by user click or after a rebuild, asks the technical-analysis controller to show the matching
 * view inside mdWorkspace. The "仓" tab runs a separate request flow that parks the last position
 * data in Custom.dc and restores it when the matching response or login callback arrives.
 * Double-clicking a report-chart row opens a price-to-time dialog for that book level.
 */
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Modules.Properties;
using BRITEZA.XTrend.Services;
using System;

using System.Drawing;

using System.Windows.Forms;
using System.Net;
using BRITEZA.RENRILIN.MVC.WinForms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// The toolbar tab text decides which view is shown, so any change to a tab label must be
    /// matched in both ItemChanged switches and in the list builders.
    /// </summary>
    [SmartPart]
    public class MarketDataCombine : UserControl
    {
        /// <summary>
        /// Set to true by each order-book double-click and reset in the constructor; the Allready
        /// property exposes it to other code.
        /// </summary>
        private bool already;
        private BRITEZA.XTrend.GDI.SecurityBannerChart securityBannerChart;
        private BRITEZA.XTrend.GDI.MarketReportChart marketReportChart;
        private BRITEZA.XTrend.GDI.JToolbar tbMarketData;
        private BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace mdWorkspace;
        public bool Allready
        {
            get { return already; }
            set { already = value; }
        }
        /// <summary>
        /// Last mouse-down Y inside the report chart, captured so that Chart_DoubleClick can work
        /// out which row was hit.
        /// </summary>
        private int mouseY = 0;

        /// <summary>
        /// These four are filled through the injection setters below and are used without null
        /// checks, so every handler relies on injection having run first.
        /// </summary>
        private TechAnalysisController techAnalysisController = null;
        private LinkController linkController = null;
        private IStockQuote stockQuote = null;
        private IQuickWin quickWin = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wiring order matters here: the designer builds the children first, then the
        /// security-change callback and key and mouse handlers are attached to them.
        /// </summary>
        public MarketDataCombine()
        {
            InitializeComponent();

            // The designer lays the control out 220 wide; at construction that width is narrowed
            // to 200.
            if (Width == 220)
            {
                Width = 200;              
            }
            already = false;

            // Removing a handler that is not attached does nothing, so this detach simply starts
            // from a known state with no handler attached.
            marketReportChart.DoubleClick -= new EventHandler(this.Chart_DoubleClick);

            Custom.Data.SecurityChanged += (sender, e) =>
            {
                // Every security change detaches first and then reattaches only for non-SHA
                // exchanges, so repeated changes never stack duplicate double-click handlers.
                marketReportChart.DoubleClick -= new EventHandler(this.Chart_DoubleClick);
               
          
                if (e.Data.SecurityExchange == Const.ExchangeOfSHA)
                {
                    marketReportChart.DoubleClick -= new EventHandler(this.Chart_DoubleClick);
                }
                else
                {
                    marketReportChart.DoubleClick += new EventHandler(this.Chart_DoubleClick);
                }



                
                // The double-click wiring above runs even while disabled, so it still matches the
                // exchange when the control is enabled again.
                if (!Enabled) return;

                // A rating of -1 clears the banner's star display until a new rating is set.
                securityBannerChart.Rating = -1;
                // Rebuilds the tab list for the new security, because which tabs exist depends on
                // its exchange, instrument type and whether it is an index.
                OnAnalysisGraphicsTypeChanged(null, null);       
                securityBannerChart.Draw();           
                marketReportChart.Draw();
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

                // Tabs such as "统" and "快赢" hide the report chart; when the sixth tab is current
                // after the rebuild, the chart is shown again here.
                if (tbMarketData.Current == 5)
                {
                    marketReportChart.Visible = true;
                }

                // Passing this control as the event data lets the call through OnRequest's
                // identity filter, which then requests a fresh snapshot.
                OnRequest(null, new JEventArgs<object>(this));
            };
            // Initial double-click wiring uses the exchange from the static info, following the
            // same rule as the security-change callback.
            if (Custom.Data.SED.StaticInfoList.SecurityExchange == Const.ExchangeOfSHA)
            {
                marketReportChart.DoubleClick -= new EventHandler(this.Chart_DoubleClick);
            }
            else
            {
                marketReportChart.DoubleClick += new EventHandler(this.Chart_DoubleClick);
            }

            securityBannerChart.KeyDown += new KeyEventHandler(this.chart_KeyDown);
            marketReportChart.KeyDown += new KeyEventHandler(this.chart_KeyDown);
            marketReportChart.MouseDown += new MouseEventHandler(this.Chart_MouseDown);
            // This is a plain assignment, so Custom.Function holds only the handler of the most
            // recently constructed instance.
            Custom.Function = AlredayLoginEventHandler;
        }

        /// <summary>
        /// Fetches the rating off the calling thread, then redraws the banner in the completion
        /// callback; the empty error callback discards failures.
        /// </summary>
        private void GetStar(string securityID)
        {
            Utility.ExecuteAsync(() =>
            {
                securityBannerChart.Rating = this.GetRatingStar(securityID);
            }, () =>
            {
                // If the user moved to another security while the fetch ran, the redraw is
                // skipped. Rating has still been overwritten by then.
                if (Custom.Data.SecurityID != securityID)
                    return;             
                securityBannerChart.Draw();

            },(e) =>
            {
            
            }, this);
        }

        /// <summary>
        /// Downloads a text response for the security and reads the two characters after the first
        /// colon as the rating. For example, a response containing RAFINLVL whose first colon is
        /// followed by "3," yields Convert.ToInt32("3,"), which throws, so the result is 0.
        /// Responses without RAFINLVL, failed conversions and WebExceptions all give 0.
        /// </summary>
        private int GetRatingStar(string securityID)
        {
            string getRatingUrl = "http://canal.stockstar.com/Base/V_BS_THEMISFINRK/field=RAFINLVL&filter-STKCODE-str="+ securityID; 
            WebClient url = new WebClient();
            int rating = 0;
            try
            {
                string downs = url.DownloadString(getRatingUrl);
                int i = downs.IndexOf("RAFINLVL");
                if (i > -1)
                {
                    // The colon is searched from the start of the whole response, not from the
                    // position of RAFINLVL.
                    i = downs.IndexOf(":");
                    string s = downs.Substring(i + 1, 2);
                    try
                    {
                        rating = Convert.ToInt32(s);
                    }
                    catch (Exception)
                    {
                        rating = 0;
                    }
                }
                else
                {
                    rating = 0;
                }
            }
            catch (WebException exc)
            {
                //日志
                Custom.WriteConsol(ConsoleColor.Red, "评级" + exc.Message);
                rating = 0;
            }
            return rating;
        }
        /// <summary>
        /// Setter-only injection points; the attributes mark them for the container, and the fields
        /// are never read back through properties.
        /// </summary>
        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set
            {
                techAnalysisController = value;
            }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set
            {
                linkController = value;
            }
        }

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set
            {
                stockQuote = value;
            }
        }

        [ServiceDependency]
        public IQuickWin QWService
        {
            set
            {
                quickWin = value;
            }
        }

        /// <summary>
        /// Parks any pending position data in Custom.dc, clears it so the view is first entered
        /// empty, then requests new data with flag 2, which OnCWDataResponse checks for.
        /// </summary>
        private void RequestCW()
        {
            if (Custom.QWGuideData.CwData != null)
                Custom.dc = Custom.QWGuideData.CwData;
            Custom.QWGuideData.CwData = null;
            techAnalysisController.Entry(typeof(WareHouseView), mdWorkspace);
            // An OrigDate of 0 means no historical date is set, so today's date, converted to the
            // integer form, is requested instead.
            if (Custom.Data.SED.MarketOverview.OrigDate == 0)
                quickWin.RequestCW(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 2, -3, Functions.ConvertDateToInt(DateTime.Now));
            else
                quickWin.RequestCW(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 2, -3, Custom.Data.SED.MarketOverview.OrigDate);

            // When the parked data already belongs to the current security, it is restored at once
            // and the view re-entered, without waiting for the response.
            if (Custom.Data.SecurityID == Custom.dc.SecurityID)
            {
                Custom.QWGuideData.CwData = Custom.dc;
                techAnalysisController.Entry(typeof(WareHouseView), mdWorkspace);
            }
        }
        /// <summary>
        /// Responses are accepted only when usable, flagged 2 and matching the security of the
        /// current K-line data; responses for a security the user has left are dropped.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_62_RESPONSE1")]
        public void OnCWDataResponse(object sender, ResponseEventArgs<DataCW> e)
        {
            if (e.Usable && e.Data.Flag == 2 && e.Data.SecurityID == Custom.Data.SED.CurrentKData.SecurityID && e.Data.SecurityExchange == Custom.Data.SED.CurrentKData.SecurityExchange)
            {
                Custom.QWGuideData.CwData = e.Data;
                techAnalysisController.Entry(typeof(WareHouseView), mdWorkspace);
            }
        }
        /// <summary>
        /// Called through Custom.Function; when the "仓" tab is current it restores the parked data
        /// and re-enters the position view.
        /// </summary>
        public void AlredayLoginEventHandler()
        {
            // Items[Current] assumes Current is in range; the list builders below clamp it after
            // every rebuild.
            if (tbMarketData.Items[tbMarketData.Current] == "仓")//仓
            {
                Custom.QWGuideData.CwData = Custom.dc;
                techAnalysisController.Entry(typeof(WareHouseView), mdWorkspace);
            }
        }
        /// <summary>
        /// Broker-driven version of the same restore step as AlredayLoginEventHandler.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/ReqCwMd")]
        public void ReqCwMd(object sender, EventArgs e)
        {
            if (tbMarketData.Items[tbMarketData.Current] == "仓")//仓
            {
                Custom.QWGuideData.CwData = Custom.dc;
                techAnalysisController.Entry(typeof(WareHouseView), mdWorkspace);
            }
        }
        /// <summary>
        /// Only the targeted instance rebuilds its tab list; EventArgs.Empty is passed but the
        /// handler ignores its arguments.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                OnAnalysisGraphicsTypeChanged(null, EventArgs.Empty);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // The banner is redrawn for every EntryView event, even when another view is targeted.
            securityBannerChart.Draw();

            if (e.Data.Affect(this))
            {
                OnRequest(null, new JEventArgs<object>(this));

                OnAnalysisGraphicsTypeChanged(null, null);
                // Uses the full ItemChanged handler, not ItemChanged1, so the report chart's popup
                // position and visibility are reset along with the view.
                tbMarketData_ItemChanged(this, new ItemEventArgs(tbMarketData.Current));
            }
        }

        /// <summary>
        /// Disabled instances ignore snapshots. Snapshots for a security other than the current one
        /// are dropped, so only matching data is appended and drawn.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MD_SNAPSHOT_RESPONSE")]
        public void OnMarketDataResponse(object sender, ResponseEventArgs<MarketData> e)
        {
            if (!Enabled) return;

            if (e.Usable)
            {
                if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
                {
                    Custom.Data.SED.MarketDataList.Add(e.Data);

                    marketReportChart.Draw();


                }
            }
        }

        /// <summary>
        /// The event data must be this very instance, so one broadcast request reaches only the
        /// panel it names.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            if (this.Equals(e.Data))
            {
                stockQuote.RequestMarketData(Custom.Data.SecurityExchange, Custom.Data.SecurityID);

                // Besides the snapshot, the controller refreshes whichever view is active in the
                // workspace.
                techAnalysisController.RequestStockQuoteData(mdWorkspace.ActiveSmartPart);
            }
        }

        /// <summary>
        /// Rebuilds the tab list for the current graphics type, then keeps the selected index when
        /// it still fits. Example: with tab 6 selected and a new five-item list, Current becomes 0.
        /// Graphics types other than Dividend and Compared leave the list, selection and views
        /// untouched.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/AnalysisGraphicsTypeChanged")]
        public void OnAnalysisGraphicsTypeChanged(object sender, EventArgs e)
        {
            int index = tbMarketData.Current;
            bool isIndex = Custom.Data.SED.CurrentStaticInfo.IsIndex;
            switch (linkController.AnalysisGraphicsType)
            {
                case AnalysisGraphicsType.Dividend:
                    tbMarketData.Items = new string[] { "笔", "价", "财", "指", "统", "仓" };
                    tbMarketData.Items = new string[] { "笔", "价", "财", "指", "筹", "统", "快赢" };
                    break;

                case AnalysisGraphicsType.Compared:


                    // The full tab set, which includes "筹", is used only for minute-period,
                    // non-index securities whose instrument type is none of the three listed; all
                    // others get the five-tab list.
                    if (Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Minute
                        && (!isIndex || (Custom.Data.SecurityID != "000001" && Custom.Data.SecurityID != "399001"))
                        && !isIndex
                        && Custom.Data.SED.CurrentStaticInfo.InstrumentType != InstrumentType.Raise
                        && Custom.Data.SED.CurrentStaticInfo.InstrumentType != InstrumentType.TotalReturnSwap
                        && Custom.Data.SED.CurrentStaticInfo.InstrumentType != InstrumentType.RiskReversal
                        )
                    {

                        // Only SHA securities get the "仓" tab, matching the constructor, which
                        // turns off order-book double-click for that exchange.
                        if (Custom.Data.SecurityExchange == Const.ExchangeOfSHA)
                        {
                            tbMarketData.Items = new string[] { "笔", "价", "财", "指", "筹", "统", "仓", "快赢" };
                          }
                        else
                            tbMarketData.Items = new string[] { "笔", "价", "财", "指", "筹", "快赢" };
                        
                    }
                    else
                    {
                        tbMarketData.Items = new string[] { "笔", "价", "财", "指", "统" };

                    }

                    break;
            }

            if (linkController.AnalysisGraphicsType == AnalysisGraphicsType.Dividend || linkController.AnalysisGraphicsType == AnalysisGraphicsType.Compared)
            {
                tbMarketData.Current = index >= tbMarketData.Items.Length ? 0 : index;

                tbMarketData.Draw();
                tbMarketData_ItemChanged1(tbMarketData, new ItemEventArgs(tbMarketData.Current));
            }
        }

        /// <summary>
        /// Same rebuild as OnAnalysisGraphicsTypeChanged, except that the period comes from the
        /// event, disabled instances return early, and neither list contains "仓".
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLinePeriodsChanged")]
        public void OnKLinePeriodsChanged(object sender, JEventArgs<KLineDatePeriods> e)
        {
            if (!Enabled) return;

            int index = tbMarketData.Current;
            bool isIndex = Custom.Data.SED.CurrentStaticInfo.IsIndex;
            switch (linkController.AnalysisGraphicsType)
            {
                case AnalysisGraphicsType.Dividend:
                    tbMarketData.Items = new string[] { "笔", "价", "财", "指", "统" };

                    break;

                case AnalysisGraphicsType.Compared:
                    if (e.Data == KLineDatePeriods.Minute
                        && (!isIndex || (Custom.Data.SecurityID != "000001" && Custom.Data.SecurityID != "399001"))
                        && !isIndex
                        && Custom.Data.SED.CurrentStaticInfo.InstrumentType != InstrumentType.Raise
                        && Custom.Data.SED.CurrentStaticInfo.InstrumentType != InstrumentType.TotalReturnSwap
                         && Custom.Data.SED.CurrentStaticInfo.InstrumentType != InstrumentType.RiskReversal
                        )
                    {
                        //分时
                        tbMarketData.Items = new string[] { "笔", "价", "财", "指", "筹", "统", "快赢" };
                    }
                    else
                    {
                        //日K
                        tbMarketData.Items = new string[] { "笔", "价", "财", "指", "统" };
                    }
                    break;
            }

            if (linkController.AnalysisGraphicsType == AnalysisGraphicsType.Dividend || linkController.AnalysisGraphicsType == AnalysisGraphicsType.Compared)
            {
                tbMarketData.Current = index >= tbMarketData.Items.Length ? 0 : index;

                tbMarketData.Draw();
                tbMarketData_ItemChanged1(tbMarketData, new ItemEventArgs(tbMarketData.Current));
            }
        }

        /// <summary>
        /// Wired to the toolbar's ItemChanged event; besides switching the workspace view, each tab
        /// sets whether the report chart is visible and whether its popup is positioned by SetPopUp
        /// or SetPopUpBottom.
        /// </summary>
        private void tbMarketData_ItemChanged(object sender, ItemEventArgs e)
        {
            switch (tbMarketData.Items[e.Index])
            {
                //逐笔
                case "笔":
                    marketReportChart.SetPopUpBottom();
                    marketReportChart.Visible = true;
                    techAnalysisController.Entry(typeof(TransReportView), mdWorkspace);
                    break;

                //分价
                case "价":
                    marketReportChart.SetPopUpBottom();
                    marketReportChart.Visible = true;
                    techAnalysisController.Entry(typeof(TransPriceVolumnView), mdWorkspace);
                    break;

                //财务
                case "财":
                    marketReportChart.SetPopUpBottom();
                    marketReportChart.Visible = true;
                    techAnalysisController.Entry(typeof(FinanceReportView), mdWorkspace);
                    break;

                //指数
                case "指":
                    marketReportChart.SetPopUp();                   
                    marketReportChart.Visible = true;
                    techAnalysisController.Entry(typeof(IndexMinuteView), mdWorkspace);
                    break;

                //筹码
                case "筹":
                    marketReportChart.SetPopUpBottom();
                    marketReportChart.Visible = false;
                    techAnalysisController.Entry(typeof(ChipKLineElementsView), mdWorkspace);
                    break;

                //统计
                case "统":
                    marketReportChart.Visible = false;
                    techAnalysisController.Entry(typeof(TradeTotalView), mdWorkspace);
                    break;

                // Custom.isNeedUp chooses which popup placement the position view gets.
                case "仓":
                    marketReportChart.Visible = true;
                    if (Custom.isNeedUp)
                        marketReportChart.SetPopUp();
                    else
                        marketReportChart.SetPopUpBottom();
                    RequestCW();
                    break;
                case "快赢":
                    marketReportChart.SetPopUpBottom();
                    marketReportChart.Visible = false;//qiehuan
                    techAnalysisController.Entry(typeof(L2AccountTotalView), mdWorkspace);
                    break;
                default:
                    break;
            }

            securityBannerChart.Visible = e.Index < 8;// always visible
        }

        /// <summary>
        /// Lighter switch used after a tab-list rebuild; it changes only the workspace view, plus
        /// the popup placement for "仓", and keeps the report chart's current visibility.
        /// </summary>
        private void tbMarketData_ItemChanged1(object sender, ItemEventArgs e)
        {
            switch (tbMarketData.Items[e.Index])
            {
                //逐笔
                case "笔":
                    techAnalysisController.Entry(typeof(TransReportView), mdWorkspace);
                    break;

                //分价
                case "价":
                    techAnalysisController.Entry(typeof(TransPriceVolumnView), mdWorkspace);
                    break;

                //财务
                case "财":
                    techAnalysisController.Entry(typeof(FinanceReportView), mdWorkspace);
                    break;

                //指数
                case "指":
                    techAnalysisController.Entry(typeof(IndexMinuteView), mdWorkspace);
                    break;

                //筹码
                case "筹":
                    techAnalysisController.Entry(typeof(ChipKLineElementsView), mdWorkspace);
                    break;

                //统计
                case "统":
                    techAnalysisController.Entry(typeof(TradeTotalView), mdWorkspace);
                    break;
                case "仓":
                    if (Custom.isNeedUp)
                        marketReportChart.SetPopUp();
                    else
                        marketReportChart.SetPopUpBottom();
                    RequestCW();
                    break;
                case "快赢":
                    techAnalysisController.Entry(typeof(L2AccountTotalView), mdWorkspace);

                    break;
                default:
                    break;
            }
            // Unlike ItemChanged, this hides the banner when the selected index is 6 or 7.
            securityBannerChart.Visible = e.Index <= 5;
        }

        /// <summary>
        /// PageUp and PageDown step backward or forward through securities via Custom.Data.Next;
        /// other keys are ignored.
        /// </summary>
        private void chart_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    Custom.Data.Next(-1);
                    break;

                case Keys.PageDown:
                    Custom.Data.Next(+1);
                    break;
            }
        }
        /// <summary>
        /// A standard wheel notch reports a Delta of 120, so one notch up, Delta 120, calls
        /// Next(-1), and Delta -240 calls Next(2). Deltas under 120 in size divide to 0.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int numberOfIntervals = e.Delta / 120;
            Custom.Data.Next(-numberOfIntervals);
        }

        /// <summary>
        /// Maps the clicked row to a book level, with offers on rows 1 to 10 and bids on rows 11 to
        /// 20. Example: RowHeight 20 and mouseY 250 give row 12, index 11, so Bids[0] with side 0.
        /// Row 2 gives index 1, so Offers[9] with side 1. A price of 0 means an empty level, and no
        /// dialog is opened.
        /// </summary>
        private void Chart_DoubleClick(object sender, EventArgs e)
        {
           
            if (Custom.Data.SecurityExchange == Const.ExchangeOfSHA) return;

            int index = 0;
            float postPrice = 0;
            already = true;
            index = mouseY / Custom.Style.RowHeight;
            // The row number minus one becomes the level index, so rows 0 and 1 give values of 0
            // or less and return below.
            index = index + 1 - 2;
            if (index <= 0 || index > 20) return;
            if (index > 10)//Post
            {
                index -= 10;
                postPrice = Custom.Data.SED.CurrentMarketData.Bids[index - 1].Price;
                if (postPrice == 0)
                    return;
                techAnalysisController.ShowPriceToTimeDlg(0, postPrice, ParentForm);
            }
            else//Prior
            {
                // Offers are listed in reverse, so index 1 maps to Offers[9] and index 10 maps to
                // Offers[0].
                index = 11 - index;
                postPrice = Custom.Data.SED.CurrentMarketData.Offers[index - 1].Price;
                if (postPrice == 0)
                    return;
                techAnalysisController.ShowPriceToTimeDlg(1, postPrice, ParentForm);
            }
        }
        /// <summary>
        /// Mouse-down precedes double-click, so mouseY already holds this click's position when
        /// Chart_DoubleClick reads it.
        /// </summary>
        private void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            mouseY = e.Y;
        }

        /// <summary>
        /// Disposes designer-owned components only on explicit disposal; the base class disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four children. In WinForms the last-added docked control is laid out first,
        /// so the toolbar takes the bottom, the banner the top, the report chart sits under the
        /// banner, and the workspace fills the rest. The initial seven-tab list has no "仓" entry
        /// until a rebuild adds one, and only the toolbar's ItemChanged event is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketDataCombine));
            this.mdWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.marketReportChart = new BRITEZA.XTrend.GDI.MarketReportChart();
            this.securityBannerChart = new BRITEZA.XTrend.GDI.SecurityBannerChart();
            this.tbMarketData = new BRITEZA.XTrend.GDI.JToolbar();
            this.SuspendLayout();
            // 
            // mdWorkspace
            // 
            this.mdWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdWorkspace.Location = new System.Drawing.Point(0, 520);
            this.mdWorkspace.Name = "mdWorkspace";
            this.mdWorkspace.Size = new System.Drawing.Size(220, 105);
            this.mdWorkspace.TabIndex = 8;
            // 
            // marketReportChart
            // 
            this.marketReportChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.marketReportChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("marketReportChart.BackgroundImage")));
            this.marketReportChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.marketReportChart.Location = new System.Drawing.Point(0, 24);
            this.marketReportChart.Name = "marketReportChart";
            this.marketReportChart.Size = new System.Drawing.Size(220, 496);
            this.marketReportChart.TabIndex = 6;
            this.marketReportChart.Title = null;
            // 
            // securityBannerChart
            // 
            this.securityBannerChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.securityBannerChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("securityBannerChart.BackgroundImage")));
            this.securityBannerChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.securityBannerChart.Location = new System.Drawing.Point(0, 0);
            this.securityBannerChart.Name = "securityBannerChart";
            this.securityBannerChart.Size = new System.Drawing.Size(220, 24);
            this.securityBannerChart.TabIndex = 5;
            // 
            // tbMarketData
            // 
            this.tbMarketData.Alignment = BRITEZA.XTrend.GDI.Orientation.Bottom;
            this.tbMarketData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.tbMarketData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbMarketData.BackgroundImage")));
            this.tbMarketData.ButtonFont = null;
            this.tbMarketData.Current = 0;
            this.tbMarketData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbMarketData.IsDefalutFont = true;
            this.tbMarketData.Items = new string[] {
        "笔",
        "价",
        "财",
        "指",
        "统",
        "筹",
        "快赢"};
            this.tbMarketData.Location = new System.Drawing.Point(0, 625);
            this.tbMarketData.Name = "tbMarketData";
            this.tbMarketData.Size = new System.Drawing.Size(220, 16);
            this.tbMarketData.TabIndex = 7;
            this.tbMarketData.ItemChanged += new System.EventHandler<BRITEZA.XTrend.GDI.ItemEventArgs>(this.tbMarketData_ItemChanged);
            // 
            // MarketDataCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mdWorkspace);
            this.Controls.Add(this.marketReportChart);
            this.Controls.Add(this.securityBannerChart);
            this.Controls.Add(this.tbMarketData);
            this.Name = "MarketDataCombine";
            this.Size = new System.Drawing.Size(220, 641);
            this.ResumeLayout(false);

        }
    }
}
