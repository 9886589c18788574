/*
 * Hosts a chart-analysis view that puts a minute-line or K-line chart into analysisWorkspace and a
 * market-data part into marketDataWorkspace. It also shows or hides a right-hand panel
 * (pnlQuickWin) of side workspaces, deciding from the current security, the graphics type held by
 * linkController and the selected toolbar item. The SecurityChanged handler, ResetWorkSpaces and
 * OnKLinePeriodsChanged run closely similar visibility decisions, acting through four private bool
 * properties that toggle a workspace and load its view via techAnalysisController. Event-broker
 * subscriptions handle entering, initialising and closing the view. Cursor moves on either chart
 * rewrite lblDataTime, and on K-line charts also start a worker thread that fills the selected
 * mined-value list for the chosen span, coordinated through calBeginDate, calEndDate, calRequested
 * and a shared flag and lock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("图形分析")]
    [SmartPart]
    public class AnalysisCombine : UserControl
    {
        /// <summary>
        /// Exchange and ID last received from SecurityChanged or from the
        /// SecurityExchange/SecurityID target parameters; OnEntryView hands them to
        /// Common.Custom.Data.SetCurrent when the view is entered.
        /// </summary>
        byte securityExchange;    // 默认的代码 ...
        string securityID;
        /// <summary>
        /// Changed only by btnL2AccountCompare_Click. While false, the layout routines never make
        /// pnlQuickWin visible, though their hide branches still hide it.
        /// </summary>
        bool IsL2AccountVisible = true;//是否显示快赢帐户
        DeckWorkspace marketDataWorkspace;
        DeckWorkspace l2AccountCompareWorkspace;//快赢买入卖出量折线图
        DeckWorkspace l2AccountCompareMinuteWorkspace;//快赢当天买入卖出量折线图
        DeckWorkspace l2AccountCompareRealWorkspace;//快赢实时统计数据
        /// <summary>
        /// Hidden and shown together with pnlQuickWin by the collapse button; moving it resizes the
        /// side workspaces in splitter1_SplitterMoved.
        /// </summary>
        Splitter splitter1;
        /// <summary>
        /// A Label used as a button; its text "&gt;&gt;" or "&lt;&lt;" is the expanded/collapsed
        /// state that btnL2AccountCompare_Click reads.
        /// </summary>
        Label btnL2AccountCompare;
        Panel pnlQuickWin;
        /// <summary>
        /// Docked to fill pnlQuickWin and shown through the L2AccountFifty property when the second
        /// toolbar item ("50档行情") is chosen.
        /// </summary>
        DeckWorkspace l2AccountFifty;
        Label lblDataTime;	//显示时间的控件
        Splitter splitter;
        Panel pnlLeft;
        /// <summary>
        /// Sits under the chart inside pnlLeft; OnInitView adds it to the controller's work item
        /// and OnRequest asks for quote data for it.
        /// </summary>
        L2AdvView l2AdvView;

        /// <summary>
        /// Inclusive bounds written on the UI thread by OnKLineXYStatusChanged just before it
        /// starts a worker, and read by CalSelectKminedValue when that worker runs. The filter
        /// there treats the last two digits as a day and the two before them as a month.
        /// </summary>
        private int calBeginDate = 0;
        Int32 calEndDate = 0;
        /// <summary>
        /// Set by each request, cleared when a calculation takes the bounds; a calculation that
        /// ends with it set runs again, so a request made while it ran is not lost.
        /// </summary>
        private bool calRequested = false;
        /// <summary>
        /// Set only through the [CreateNew] property setters below; nearly every handler
        /// dereferences them without a null check, so they must be injected before any event or the
        /// Load handler runs.
        /// </summary>
        private TechAnalysisController techAnalysisController = null;
        private ViewController viewController = null;
        private LinkController linkController = null;
        DeckWorkspace analysisWorkspace;
        Panel panel1;
        JToolbar jToolbar1;
        private System.ComponentModel.IContainer components = null;

        public AnalysisCombine()
        {
            InitializeComponent();
            // Subscribes once for the control's lifetime. The new exchange and ID are recorded
            // even while the control is disabled, so a later OnEntryView can make them current
            // again.
            Common.Custom.Data.SecurityChanged += new EventHandler<JEventArgs<SecurityData>>((sender, e) =>
            {
                securityExchange = e.Data.SecurityExchange;
                securityID = e.Data.SecurityID;

                // Everything after this point, including the layout and chart swaps, runs only
                // while the control is Enabled.
                if (!Enabled) return;

                // For Const.ExchangeOfSHA or any index, the toolbar strip is hidden and reset to
                // its first item so the 50-level tab can't stay selected; lblDataTime is shown
                // again because L2AccountFifty hides it.
                if (e.Data.SecurityExchange == Const.ExchangeOfSHA || Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                {
                    panel1.Visible = false;
                    this.jToolbar1.Current = 0;
                    lblDataTime.Visible = true;
                }
                else
                    panel1.Visible = true;

                // An Unknown graphics type matches no case here, so only the market-data part
                // below is changed.
                switch (linkController.AnalysisGraphicsType)
                {
                    case AnalysisGraphicsType.MinuteLine:
                        L2AccountCompareStatus = false;
                        // This test is true, and every quick-win part is hidden, for an index
                        // other than IDs 000001 and 399001, or for a non-index whose type is not
                        // Warrant, Fund or HKShare. So the panel can appear only for those two
                        // index IDs and for warrants, funds and HK shares. Example: a non-index
                        // Fund makes both halves false and reaches the else branch. The same test
                        // recurs in the other layout routines.
                        if ((Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                            && Common.Custom.Data.SecurityID != "000001"
                            && Common.Custom.Data.SecurityID != "399001")
                            || (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                            && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Warrant
                            && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Fund
                            && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.HKShare))
                        {
                            btnL2AccountCompare.Visible = false;
                            L2AccountCompareMinuteStatus = false;
                            L2AccountCompareRealStatus = false;
                            pnlQuickWin.Visible = false;
                        }
                        else
                        {
                            // On the first toolbar item the minute and real-time compare views are
                            // shown next to each other, but only if the user has not collapsed the
                            // panel; the button is shown either way.
                            if (this.jToolbar1.Current == 0)
                            {
                                if (IsL2AccountVisible)
                                {
                                    pnlQuickWin.Visible = true;
                                    L2AccountCompareMinuteStatus = true;
                                    L2AccountCompareRealStatus = true;
                                    L2AccountCompareStatus = false;
                                }
                                btnL2AccountCompare.Visible = true;
                            }
                            else if (this.jToolbar1.Current == 1)
                            {
                                // With the second item selected, only Const.ExchangeOfSZA
                                // securities are moved back to the first item, and only when the
                                // panel is expanded; other exchanges keep the 50-level view.
                                if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSZA)//深圳暂时不显示50档
                                {
                                    if (IsL2AccountVisible)
                                    {
                                        this.jToolbar1.Current = 0;
                                        pnlQuickWin.Visible = true;
                                        L2AccountCompareMinuteStatus = true;
                                        L2AccountCompareRealStatus = true;
                                        L2AccountCompareStatus = false;
                                    }
                                }
                            }
                        }
                        // l2AdvView is made visible only on the minute-line path here; the K-line
                        // path leaves its visibility unchanged.
                        l2AdvView.Visible = true;
                        // Entry is called only when a different part is active, so repeated
                        // security changes don't call it again for a chart already shown.
                        if (!(analysisWorkspace.ActiveSmartPart is MinuteLineCombine))
                        {
                            techAnalysisController.Entry(typeof(MinuteLineCombine), analysisWorkspace);
                        }
                        break;
                    case AnalysisGraphicsType.KLine:
                        L2AccountCompareMinuteStatus = false;
                        // Only Daily, Weekly, Monthly and Annul periods can show the quick-win
                        // parts. Other periods hide the button and the compare workspace but leave
                        // pnlQuickWin and the real-time workspace as they are.
                        if (Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Daily
                            || Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Weekly
                            || Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Monthly
                            || Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Annul)
                        {
                            if ((Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                                && Common.Custom.Data.SecurityID != "000001"
                                && Common.Custom.Data.SecurityID != "399001")
                                || (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                                && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Warrant
                                && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Fund
                                && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.HKShare))
                            {
                                pnlQuickWin.Visible = false;
                                L2AccountCompareStatus = false;
                                L2AccountCompareRealStatus = false;
                                btnL2AccountCompare.Visible = false;
                            }
                            else
                            {
                                if (this.jToolbar1.Current == 0)
                                {
                                    if (IsL2AccountVisible)
                                    {
                                        pnlQuickWin.Visible = true;
                                        L2AccountCompareStatus = true;
                                        L2AccountCompareRealStatus = true;
                                        L2AccountCompareMinuteStatus = false;
                                    }
                                    btnL2AccountCompare.Visible = true;
                                }
                                else if (this.jToolbar1.Current == 1)
                                {
                                    if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSZA)//深圳暂时不显示50档
                                    {
                                        if (IsL2AccountVisible)
                                        {
                                            this.jToolbar1.Current = 0;
                                            pnlQuickWin.Visible = true;
                                            L2AccountCompareStatus = true;
                                            L2AccountCompareRealStatus = true;
                                            L2AccountCompareMinuteStatus = false;
                                        }
                                        // In this branch the button becomes visible even when the
                                        // panel stays collapsed.
                                        btnL2AccountCompare.Visible = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            L2AccountCompareStatus = false;
                            btnL2AccountCompare.Visible = false;
                        }
                        if (!(analysisWorkspace.ActiveSmartPart is KLineCombine))
                        {
                            techAnalysisController.Entry(typeof(KLineCombine), analysisWorkspace);
                        }
                        break;
                }

                // Unlike the chart swap above, the market-data part is re-entered on every change
                // without checking what is active, choosing the index or stock variant.
                if (Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                {
                    techAnalysisController.Entry(typeof(IndexDataCombine), marketDataWorkspace);
                }
                else
                {
                    techAnalysisController.Entry(typeof(MarketDataCombine), marketDataWorkspace);
                }
                // Drops the whole selected mined-value list so a selection made on the previous
                // security does not carry over.
                Common.Custom.Data.SED.SelectedKMinedValueDataList.Clear();
            });
        }


        /// <summary>
        /// The three [CreateNew] setters are write-only; they are the only places that set the
        /// controller fields.
        /// </summary>
        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set
            {
                this.techAnalysisController = value;
            }
        }

        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set
            {
                this.linkController = value;
            }
        }

        /// <summary>
        /// Acts only when the target ID equals this class's full name. It loads one tool strip
        /// whose key depends on the graphics type and on whether the current security is an index;
        /// an Unknown type loads none.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/View/EntryDefaultItem")]
        public void OnEntryDefaultItem(object sender, JEventArgs<Common.Target> e)
        {
            if (typeof(AnalysisCombine).FullName == e.Data.ID)
            {
                switch (linkController.AnalysisGraphicsType)
                {
                    case AnalysisGraphicsType.MinuteLine:
                        viewController.LoadToolStrip(Common.Custom.Data.SED.CurrentStaticInfo.IsIndex ? "V" : "W", true);
                        break;
                    case AnalysisGraphicsType.KLine:
                        viewController.LoadToolStrip(Common.Custom.Data.SED.CurrentStaticInfo.IsIndex ? "X" : "Y", true);
                        break;
                }
            }
        }

        /// <summary>
        /// Called from OnEntryView before the stored security is made current, so its checks use
        /// whatever security Common.Custom.Data holds at that moment. Unlike the SecurityChanged
        /// handler, it does not check Enabled, it defaults an Unknown type to MinuteLine, it always
        /// shows l2AdvView, and it changes nothing extra when the second toolbar item is selected.
        /// </summary>
        public void ResetWorkSpaces()
        {
            // Defaulting here guarantees the switch below always swaps in one of the two charts.
            if (linkController.AnalysisGraphicsType == AnalysisGraphicsType.Unknown)
            {
                linkController.AnalysisGraphicsType = AnalysisGraphicsType.MinuteLine;
            }
            l2AdvView.Visible = true;
            if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSHA || Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                panel1.Visible = false;
                this.jToolbar1.Current = 0;
            }
            else
                panel1.Visible = true;

            switch (linkController.AnalysisGraphicsType)
            {
                case AnalysisGraphicsType.MinuteLine:
                    L2AccountCompareStatus = false;
                    if ((Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                        && Common.Custom.Data.SecurityID != "000001"
                        && Common.Custom.Data.SecurityID != "399001")
                        || (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                        && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Warrant
                        && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Fund
                        && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.HKShare))
                    {
                        pnlQuickWin.Visible = false;
                        btnL2AccountCompare.Visible = false;
                        L2AccountCompareMinuteStatus = false;
                        L2AccountCompareRealStatus = false;
                    }
                    else
                    {
                        if (this.jToolbar1.Current == 0)
                        {
                            if (IsL2AccountVisible)
                            {
                                pnlQuickWin.Visible = true;
                                L2AccountCompareMinuteStatus = true;
                                L2AccountCompareRealStatus = true;
                                L2AccountCompareStatus = false;
                            }
                            btnL2AccountCompare.Visible = true;
                        }
                    }
                    if (!(analysisWorkspace.ActiveSmartPart is MinuteLineCombine))
                    {
                        techAnalysisController.Entry(typeof(MinuteLineCombine), analysisWorkspace);
                    }
                    break;
                case AnalysisGraphicsType.KLine:
                    L2AccountCompareMinuteStatus = false;
                    // Periods other than Daily, Weekly, Monthly and Annul hide the whole quick-win
                    // panel on this path, including the real-time workspace.
                    if (Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Daily
                        || Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Weekly
                        || Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Monthly
                        || Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Annul)
                    {
                        if ((Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                            && Common.Custom.Data.SecurityID != "000001"
                            && Common.Custom.Data.SecurityID != "399001")
                            || (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                            && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Warrant
                            && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Fund
                            && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.HKShare))
                        {
                            L2AccountCompareStatus = false;
                            L2AccountCompareRealStatus = false;
                            btnL2AccountCompare.Visible = false;
                            pnlQuickWin.Visible = false;
                        }
                        else
                        {
                            if (this.jToolbar1.Current == 0)
                            {
                                if (IsL2AccountVisible)
                                {
                                    pnlQuickWin.Visible = true;
                                    L2AccountCompareStatus = true;
                                    L2AccountCompareRealStatus = true;
                                    L2AccountCompareMinuteStatus = false;
                                }
                                btnL2AccountCompare.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        pnlQuickWin.Visible = false;
                        L2AccountCompareStatus = false;
                        L2AccountCompareRealStatus = false;
                        btnL2AccountCompare.Visible = false;
                    }
                    if (!(analysisWorkspace.ActiveSmartPart is KLineCombine))
                    {
                        techAnalysisController.Entry(typeof(KLineCombine), analysisWorkspace);
                    }
                    break;
            }
        }


        /// <summary>
        /// Matches only this instance. All four tool strip keys are unloaded, because
        /// OnEntryDefaultItem may have loaded any one of them.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/CloseView")]
        public void OnCloseView(object sender, JEventArgs<object> e)
        {
            if (e.Data.Equals(this))
            {
                viewController.LoadToolStrip("X", false);
                viewController.LoadToolStrip("Y", false);
                viewController.LoadToolStrip("V", false);
                viewController.LoadToolStrip("W", false);
            }
        }


        /// <summary>
        /// The collapse button takes the style's ForeColor as its background and TagColor as its
        /// text colour. l2AdvView is added to the controller's work item before its Init runs.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                btnL2AccountCompare.BackColor = Common.Custom.Style.ForeColor;
                btnL2AccountCompare.ForeColor = Common.Custom.Style.TagColor;

                this.BackColor = Common.Custom.Style.BackColor;

                techAnalysisController.WorkItem.Items.Add(l2AdvView);

                l2AdvView.Init();
            }
        }


        /// <summary>
        /// Order: lay out the panels, make the stored security current, request quote data for this
        /// control, then load the market-data part for the now-current security's kind.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                ResetWorkSpaces();

                Common.Custom.Data.SetCurrent(securityExchange,securityID);
                techAnalysisController.RequestStockQuoteData(this);
				if (Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
				{
					techAnalysisController.Entry(typeof(IndexDataCombine), marketDataWorkspace);
				}
				else
				{
					techAnalysisController.Entry(typeof(MarketDataCombine), marketDataWorkspace);
				}
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/AnalysisGraphicsTypeChanged")]
        public void OnAnalysisGraphicsTypeChanged(object sender, EventArgs e)
        {
            if (!Enabled) return;
        }

        /// <summary>
        /// For K-line it tests the period carried by the event, not CurrentKData.Periods. Unlike
        /// the other routines, when a non-first toolbar item is selected it shows pnlQuickWin with
        /// the 50-level workspace.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLinePeriodsChanged")]
        public void OnKLinePeriodsChanged(object sender, JEventArgs<KLineDatePeriods> e)
        {
            if (!Enabled) return;

            switch (linkController.AnalysisGraphicsType)
            {
                case AnalysisGraphicsType.MinuteLine:
                    L2AccountCompareStatus = false;
                    if ((Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                        && Common.Custom.Data.SecurityID != "000001"
                        && Common.Custom.Data.SecurityID != "399001")
                        || (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                        && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Warrant
                        && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Fund
                        && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.HKShare))
                    {
                        pnlQuickWin.Visible = false;
                        L2AccountCompareStatus = false;
                        L2AccountCompareRealStatus = false;
                        btnL2AccountCompare.Visible = false;
                    }
                    else
                    {
                        if (this.jToolbar1.Current == 0)
                        {
                            if (IsL2AccountVisible)
                            {
                                pnlQuickWin.Visible = true;
                                L2AccountCompareMinuteStatus = true;
                                L2AccountCompareRealStatus = true;
                                L2AccountCompareStatus = false;
                            }
                            btnL2AccountCompare.Visible = true;
                        }
                    }
                    if (!(analysisWorkspace.ActiveSmartPart is MinuteLineCombine))
                    {
                        techAnalysisController.Entry(typeof(MinuteLineCombine), analysisWorkspace);
                    }
                    break;
                case AnalysisGraphicsType.KLine:
                    if (e.Data == KLineDatePeriods.Daily
                        || e.Data == KLineDatePeriods.Weekly
                        || e.Data == KLineDatePeriods.Monthly
                        || e.Data == KLineDatePeriods.Annul)
                    {
                        if ((Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                            && Common.Custom.Data.SecurityID != "000001"
                            && Common.Custom.Data.SecurityID != "399001")
                            || (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                            && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Warrant
                            && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.Fund
                            && Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != BRITEZA.XTrend.Data.InstrumentType.HKShare))
                        {
                            pnlQuickWin.Visible = false;
                            L2AccountCompareStatus = false;
                            L2AccountCompareRealStatus = false;
                            btnL2AccountCompare.Visible = false;
                        }
                        else
                        {
                            if (this.jToolbar1.Current == 0)
                            {
                                if (IsL2AccountVisible)
                                {
                                    pnlQuickWin.Visible = true;
                                    L2AccountCompareStatus = true;
                                    L2AccountCompareRealStatus = true;
                                    L2AccountCompareMinuteStatus = false;
                                }
                                btnL2AccountCompare.Visible = true;
                            }
                            else
                            {
                                pnlQuickWin.Visible = true;
                                L2AccountFifty = true;
                            }
                        }
                    }
                    else
                    {
                        pnlQuickWin.Visible = false;
                        L2AccountCompareStatus = false;
                        L2AccountCompareRealStatus = false;
                        btnL2AccountCompare.Visible = false;
                    }
                    if (!(analysisWorkspace.ActiveSmartPart is KLineCombine))
                    {
                        techAnalysisController.Entry(typeof(KLineCombine), analysisWorkspace);
                    }
                    break;
            }
        }

        /// <summary>
        /// Responds only when the request names this control, forwarding it to the active chart
        /// part, the active market-data part and l2AdvView, in that order.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            if (this.Equals(e.Data))
            {
                techAnalysisController.RequestStockQuoteData(analysisWorkspace.ActiveSmartPart);
                techAnalysisController.RequestStockQuoteData(marketDataWorkspace.ActiveSmartPart);
                techAnalysisController.RequestStockQuoteData(l2AdvView);
            }
        }

        /// <summary>
        /// A subscriber can veto by setting e.Data to false. This one vetoes while enabled and
        /// showing a K-line chart, and never sets it to true, so it cannot undo another
        /// subscriber's veto.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/IsAllowToReal")]
        public void OnIsAllowToReal(object sender, JEventArgs<bool> e)
        {
            if (Enabled && linkController.AnalysisGraphicsType == AnalysisGraphicsType.KLine)
            {
                e.Data = false;
            }
        }

        /// <summary>
        /// Zone below 0 means a single cursor position: both ends of the label show the same minute
        /// from Const.RTMinTimes. Otherwise a span is shown, but only when ZoneBegin and ZoneEnd
        /// are both above 0; if either is 0 the text is left as it was. Example: ZoneBegin 10 and
        /// ZoneEnd 29 give "(20分钟)".
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/MinuteLineXYStatusChanged")]
        public void MinuteLineXYStatusChanged(object sender, JEventArgs<XYStatus> e)
        {
            // Any exception, such as an index outside Const.RTMinTimes, is swallowed; the label is
            // still refreshed afterwards.
            try
            {
                if (linkController.AnalysisGraphicsType != AnalysisGraphicsType.MinuteLine) return;

                if (e.Data.Zone < 0)
                {
                    lblDataTime.Text = "时间：" + Functions.Convert(Const.RTMinTimes[e.Data.Current], DateTimeType.Minute) + " - " +
                        Functions.Convert(Const.RTMinTimes[e.Data.Current], DateTimeType.Minute) + "(1分钟)";
                }
                else
                {
                    if (e.Data.ZoneBegin > 0 && e.Data.ZoneEnd > 0)
                    {
                        lblDataTime.Text = "时间：" + Functions.Convert(Const.RTMinTimes[e.Data.ZoneBegin], DateTimeType.Minute);
                        lblDataTime.Text += " - " + Functions.Convert(Const.RTMinTimes[e.Data.ZoneEnd], DateTimeType.Minute);
                        lblDataTime.Text += "(" + (e.Data.ZoneEnd - e.Data.ZoneBegin + 1) + "分钟)";
                    }
                }
            }
            catch
            { }
            // Forces an immediate repaint, including the border drawn in lblDataTime_Paint, so the
            // label keeps up with rapid cursor moves.
            lblDataTime.Refresh();
        }

        /// <summary>
        /// Gathers the mined-value items that fall between calBeginDate and calEndDate, both
        /// inclusive, into the selected list for the current security. It runs on a worker thread
        /// started by OnKLineXYStatusChanged. It reads both fields when it runs, not when the
        /// thread is started. A request made while another calculation runs is left to that one,
        /// which runs again when it ends.
        /// </summary>
        void CalSelectKminedValue()
        {
            //计算选中的分析K线数据
            calRequested = true;
            if (Common.Custom.Data.SED.IsCalcingSelectedKminedvalueData) return;//正在计算中
            // A call that finds this flag already set returns at once; the running calculation
            // sees calRequested and runs again. The flag is cleared only after the lock is
            // released, and errors inside are swallowed, so every call that gets past the check
            // resets it.
            Common.Custom.Data.SED.IsCalcingSelectedKminedvalueData = true;//指示正在计算中

            // calRequested is cleared only after the lock is taken, so any request made from this
            // point on, while the loop runs, triggers the rerun below.
            lock (Common.Custom.Data.SED.CalcSelectedKminedValueLockObj)
            {
                calRequested = false;
                try
                {
                    // Both lists are looked up by the security current when the worker runs, not
                    // by the one current when the cursor moved.
                    KMinedValueData KMinedValueDataList = Common.Custom.Data.SED.KMinedValueDataList[Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID];
                    // Cleared first, so the list afterwards holds only items from this span.
                    Common.Custom.Data.SED.SelectedKMinedValueDataList[Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID].Clear();//初始化为空

                    // The loop steps through every integer between the bounds, not just valid
                    // dates. A span that crosses into a new year therefore visits thousands of
                    // values, most of them skipped by the next check.
                    for (int i = calBeginDate; i <= calEndDate; i++)
                    {

                        // A value whose last two digits exceed 31 or whose middle two exceed 12
                        // cannot be a date and is skipped before the lookup. Day or month 00
                        // passes this check and is left to FindIndex.
                        if ((i % 100) > 31 || ((i / 100) % 100) > 12)
                        {
                            continue;
                        }
                        // A value with no matching item returns -1 and is skipped, so the result
                        // only holds items that exist in the full list.
                        int findIndex = KMinedValueDataList.FindIndex(i);
                        if (findIndex == -1)
                        {
                            continue;
                        }

                        KMinedValueDataItem kDataItem = KMinedValueDataList[findIndex];
                        Common.Custom.Data.SED.SelectedKMinedValueDataList[Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID].Add(kDataItem);
                    }
                }
                catch
                {
                }
            }

            Common.Custom.Data.SED.IsCalcingSelectedKminedvalueData = false; //指示计算已结束
            // The rerun is a recursive call on the same worker thread and reads the newest bounds.
            if (calRequested) CalSelectKminedValue();
        }

        /// <summary>
        /// Runs only while enabled, while the K-line compare workspace is visible, and on a K-line
        /// chart. No selection is computed while that workspace is hidden.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineXYStatusChanged")]
        public void OnKLineXYStatusChanged(object sender, JEventArgs<XYStatus> e)
        {
            try
            {
                if (!Enabled || !L2AccountCompareStatus ) return;
                if (linkController.AnalysisGraphicsType != AnalysisGraphicsType.KLine) return;

                if (e.Data.Zone < 0)
                {
                    // For a single bar, the span runs from the TradeDate of the item
                    // CalBeginDateByPeriod returns for that bar to the bar's own TradeDate, so a
                    // weekly or monthly bar covers its whole period.
                    KLineDataItem kData = Common.Custom.Data.SED.CurrentKData.KLineData[e.Data.Current];
                    int beginDate = Common.Custom.Data.SED.CurrentKData.CalBeginDateByPeriod(kData.TradeDate).TradeDate;
                    calBeginDate = beginDate;
                    calEndDate = kData.TradeDate;
                    // A new worker is started for each cursor event. The bounds are written just
                    // before, so a worker started earlier may read these newer values;
                    // CalSelectKminedValue's flag keeps only one calculation looping at a time.
                    Thread thread = new Thread(new ThreadStart(CalSelectKminedValue));
                    thread.Start();
                    // Daily bars show one date with "(1日)"; other periods show the range followed
                    // by "(1" and the period's name from Const.KLineDatePeriodsList.
                    if (Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.Daily)
                    {
                        lblDataTime.Text = "时间：" + Functions.Convert(beginDate, DateTimeType.Day) + "(1日)";
                    }
                    else
                    {
                        lblDataTime.Text = "时间：" + Functions.Convert(beginDate, DateTimeType.Day) + " - ";
                        lblDataTime.Text += Functions.Convert(kData.TradeDate, DateTimeType.Day);
                        lblDataTime.Text += "(1" + Const.KLineDatePeriodsList[Common.Custom.Data.SED.CurrentKData.Periods] + ")";
                    }
                }
                else
                {
                    // For a span, the begin is widened to the start of the first bar's period and
                    // the end is the last bar's TradeDate. Example: ZoneBegin 3 and ZoneEnd 7
                    // label the span "(5" plus the period name.
                    KLineDataItem kDataBegin = Common.Custom.Data.SED.CurrentKData.KLineData[e.Data.ZoneBegin];
                    KLineDataItem kDataEnd = Common.Custom.Data.SED.CurrentKData.KLineData[e.Data.ZoneEnd];
                    int beginDate = Common.Custom.Data.SED.CurrentKData.CalBeginDateByPeriod(kDataBegin.TradeDate).TradeDate;
                    int endDate = kDataEnd.TradeDate;
                    calBeginDate = beginDate;
                    calEndDate = endDate;
                    Thread thread = new Thread(new ThreadStart(CalSelectKminedValue));
                    thread.Start();
                    lblDataTime.Text = "时间：" + Functions.Convert(beginDate, DateTimeType.Day) + " - ";
                    lblDataTime.Text += Functions.Convert(kDataEnd.TradeDate, DateTimeType.Day);
                    lblDataTime.Text += "(" + (e.Data.ZoneEnd - e.Data.ZoneBegin + 1) + Const.KLineDatePeriodsList[Common.Custom.Data.SED.CurrentKData.Periods] + ")";
                }
            }
            catch
            {
            }
            lblDataTime.Refresh();
        }

        /// <summary>
        /// The getter reports the workspace's visibility. The setter changes visibility only when
        /// it differs, and whenever it is set to true it calls Entry again, even if the workspace
        /// was already visible. The next three properties follow the same pattern.
        /// </summary>
        bool L2AccountCompareStatus
        {
            get
            {
                return l2AccountCompareWorkspace.Visible;
            }
            set
            {
                if (l2AccountCompareWorkspace.Visible != value) l2AccountCompareWorkspace.Visible = value;

                if (value)
                {
                    techAnalysisController.Entry(typeof(L2AccountCompareView),
                        l2AccountCompareWorkspace);
                }
            }
        }

        bool L2AccountCompareMinuteStatus
        {
            get
            {
                return l2AccountCompareMinuteWorkspace.Visible;
            }
            set
            {
                if (l2AccountCompareMinuteWorkspace.Visible != value) l2AccountCompareMinuteWorkspace.Visible = value;

                if (value)
                {
                    techAnalysisController.Entry(typeof(L2AccountCompareMinuteView),
                        l2AccountCompareMinuteWorkspace);
                }
            }
        }

        /// <summary>
        /// When the first toolbar item is selected it also sets the collapse button's text:
        /// "&gt;&gt;" while the real-time workspace shows, "&lt;&lt;" otherwise, which
        /// btnL2AccountCompare_Click then reads as the panel's state.
        /// </summary>
        bool L2AccountCompareRealStatus
        {
            get
            {
                return l2AccountCompareRealWorkspace.Visible;
            }
            set
            {

                if (this.jToolbar1.Current == 0)
                    btnL2AccountCompare.Text = value ? ">>" : "<<";

                if (l2AccountCompareRealWorkspace.Visible != value) l2AccountCompareRealWorkspace.Visible = value;

                if (value)
                {
                    techAnalysisController.Entry(typeof(L2AccountCompareRealView),
                        l2AccountCompareRealWorkspace);
                }

            }
        }

        /// <summary>
        /// The time label is hidden while the 50-level view shows and shown again when it is
        /// hidden.
        /// </summary>
        bool L2AccountFifty
        {
            get
            {
                return l2AccountFifty.Visible;
            }
            set
            {
                if (l2AccountFifty.Visible != value) l2AccountFifty.Visible = value;

                if (value)
                {
                    techAnalysisController.Entry(typeof(L2AccountFiftyView),
                        l2AccountFifty);
                    lblDataTime.Visible = false;
                }
                else
                    lblDataTime.Visible = true;

            }
        }

        /// <summary>
        /// Draws a solid one-pixel border in the style's ForeColor around the time label.
        /// </summary>
        public void lblDataTime_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, lblDataTime.ClientRectangle, Common.Custom.Style.ForeColor, ButtonBorderStyle.Solid);
        }

        #region 图形分析外挂参数定义
        /// <summary>
        /// The name is parsed ignoring case, so "kline" gives KLine; a name that is not a member
        /// makes Enum.Parse throw. A null value leaves the type unchanged.
        /// </summary>
        [TargetParameter("图形类型（分时/K线）")]
        public string GraphicsType
        {
            get
            {
                return linkController.AnalysisGraphicsType.ToString();
            }
            set
            {
                if (value != null)
                {
                    object obj = System.Enum.Parse(typeof(Common.AnalysisGraphicsType), value, true);
                    if (obj != null)
                    {
                        linkController.AnalysisGraphicsType = (Common.AnalysisGraphicsType)obj;
                    }
                }
            }
        }

        /// <summary>
        /// Parsed as a byte, so non-numeric text or a value above 255 throws; a null value is
        /// ignored.
        /// </summary>
        [TargetParameter("交易所")]
        public string SecurityExchange
        {
            get
            {
                return securityExchange.ToString();
            }
            set
            {
                if (value != null)
                {
                    securityExchange = byte.Parse(value);
                }
            }
        }

        [TargetParameter("证券代码")]
        public string SecurityID
        {
            get
            {
                return securityID;
            }
            set
            {
                // A null value is stored as an empty string, so the getter never returns null once
                // this setter has run.
                securityID = string.IsNullOrEmpty(value) ? string.Empty : value;
            }
        }
        #endregion

        /// <summary>
        /// Each of the three compare workspaces gets half the panel width, with integer division:
        /// 340 gives 170, and 341 also gives 170. The layout routines show at most two of them at
        /// once, side by side.
        /// </summary>
        private void pnlQuickWin_SizeChanged(object sender, EventArgs e)
        {
            l2AccountCompareMinuteWorkspace.Width = this.pnlQuickWin.Width / 2;
            l2AccountCompareRealWorkspace.Width = this.pnlQuickWin.Width / 2;
            l2AccountCompareWorkspace.Width = this.pnlQuickWin.Width / 2;
        }

        private void splitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        /// <summary>
        /// Collapsing hides the panel and its splitter together and records the choice in
        /// IsL2AccountVisible, which stops the layout routines from showing the panel again until
        /// it is expanded.
        /// </summary>
        private void btnL2AccountCompare_Click(object sender, EventArgs e)
        {
            if (btnL2AccountCompare.Text == ">>")
            {
                splitter1.Visible = false;
                pnlQuickWin.Visible = false;
                btnL2AccountCompare.Text = "<<";
                IsL2AccountVisible = false;

            }
            else
            {
                pnlQuickWin.Visible = true;
                splitter1.Visible = true;
                btnL2AccountCompare.Text = ">>";
                IsL2AccountVisible = true;
            }
        }

        /// <summary>
        /// Re-halves only the pair shown for the current graphics type; an Unknown type leaves the
        /// widths alone.
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            switch (linkController.AnalysisGraphicsType)
            {
                case AnalysisGraphicsType.MinuteLine:
                    l2AccountCompareMinuteWorkspace.Width = this.pnlQuickWin.Width / 2;
                    l2AccountCompareRealWorkspace.Width = this.pnlQuickWin.Width / 2;
                    break;
                case AnalysisGraphicsType.KLine:
                    l2AccountCompareWorkspace.Width = this.pnlQuickWin.Width / 2;
                    l2AccountCompareRealWorkspace.Width = this.pnlQuickWin.Width / 2;
                    break;
            }
        }

        /// <summary>
        /// Index 1 swaps every compare view for the 50-level view and asks that view to fetch data.
        /// A failed cast or fetch ends the handler quietly. Any other index restores the compare
        /// pair for the current graphics type, whether or not the panel is collapsed.
        /// </summary>
        private void jToolbar1_ItemChanged(object sender, ItemEventArgs e)
        {
            if (e.Index == 1)
            {
                L2AccountCompareStatus = false;
                L2AccountCompareRealStatus = false;
                L2AccountCompareMinuteStatus = false;
                L2AccountFifty = true;
                try
                {
                    ((L2AccountFiftyView)(l2AccountFifty.ActiveSmartPart)).GetData();
                }
                catch
                {
                    return;
                }
            }
            else
            {
                if (linkController.AnalysisGraphicsType == AnalysisGraphicsType.MinuteLine)
                {
                    L2AccountCompareMinuteStatus = true;
                    L2AccountCompareRealStatus = true;
                    L2AccountCompareStatus = false;
                    L2AccountFifty = false;
                }
                else if (linkController.AnalysisGraphicsType == AnalysisGraphicsType.KLine)
                {
                    L2AccountCompareStatus = true;
                    L2AccountCompareRealStatus = true;
                    L2AccountCompareMinuteStatus = false;
                    L2AccountFifty = false;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// class release the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Docked controls are arranged by their order in each Controls
        /// collection, so reordering the Controls.Add calls changes where the workspaces, splitters
        /// and panels end up.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisCombine));
            this.marketDataWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.l2AccountCompareWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.l2AccountCompareMinuteWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.l2AccountCompareRealWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.btnL2AccountCompare = new System.Windows.Forms.Label();
            this.pnlQuickWin = new System.Windows.Forms.Panel();
            this.l2AccountFifty = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.lblDataTime = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.jToolbar1 = new BRITEZA.XTrend.GDI.JToolbar();
            this.splitter = new System.Windows.Forms.Splitter();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.analysisWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.l2AdvView = new BRITEZA.XTrend.Modules.L2AdvView();
            this.pnlQuickWin.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // marketDataWorkspace
            // 
            this.marketDataWorkspace.Dock = System.Windows.Forms.DockStyle.Right;
            this.marketDataWorkspace.Location = new System.Drawing.Point(653, 0);
            this.marketDataWorkspace.Name = "marketDataWorkspace";
            this.marketDataWorkspace.Size = new System.Drawing.Size(200, 644);
            this.marketDataWorkspace.TabIndex = 7;
            // 
            // l2AccountCompareWorkspace
            // 
            this.l2AccountCompareWorkspace.Dock = System.Windows.Forms.DockStyle.Right;
            this.l2AccountCompareWorkspace.Location = new System.Drawing.Point(-260, 26);
            this.l2AccountCompareWorkspace.Margin = new System.Windows.Forms.Padding(0);
            this.l2AccountCompareWorkspace.Name = "l2AccountCompareWorkspace";
            this.l2AccountCompareWorkspace.Size = new System.Drawing.Size(200, 598);
            this.l2AccountCompareWorkspace.TabIndex = 9;
            // 
            // l2AccountCompareMinuteWorkspace
            // 
            this.l2AccountCompareMinuteWorkspace.Dock = System.Windows.Forms.DockStyle.Right;
            this.l2AccountCompareMinuteWorkspace.Location = new System.Drawing.Point(-60, 26);
            this.l2AccountCompareMinuteWorkspace.Margin = new System.Windows.Forms.Padding(0);
            this.l2AccountCompareMinuteWorkspace.Name = "l2AccountCompareMinuteWorkspace";
            this.l2AccountCompareMinuteWorkspace.Size = new System.Drawing.Size(200, 598);
            this.l2AccountCompareMinuteWorkspace.TabIndex = 9;
            this.l2AccountCompareMinuteWorkspace.Visible = false;
            // 
            // l2AccountCompareRealWorkspace
            // 
            this.l2AccountCompareRealWorkspace.Dock = System.Windows.Forms.DockStyle.Right;
            this.l2AccountCompareRealWorkspace.Location = new System.Drawing.Point(140, 26);
            this.l2AccountCompareRealWorkspace.Margin = new System.Windows.Forms.Padding(0);
            this.l2AccountCompareRealWorkspace.Name = "l2AccountCompareRealWorkspace";
            this.l2AccountCompareRealWorkspace.Size = new System.Drawing.Size(200, 598);
            this.l2AccountCompareRealWorkspace.TabIndex = 9;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(311, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(0);
            this.splitter1.MinExtra = 0;
            this.splitter1.MinSize = 1;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 644);
            this.splitter1.TabIndex = 10;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // btnL2AccountCompare
            // 
            this.btnL2AccountCompare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnL2AccountCompare.Location = new System.Drawing.Point(292, 2);
            this.btnL2AccountCompare.Name = "btnL2AccountCompare";
            this.btnL2AccountCompare.Size = new System.Drawing.Size(20, 16);
            this.btnL2AccountCompare.TabIndex = 11;
            this.btnL2AccountCompare.Text = ">>";
            this.btnL2AccountCompare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL2AccountCompare.Click += new System.EventHandler(this.btnL2AccountCompare_Click);
            // 
            // pnlQuickWin
            // 
            this.pnlQuickWin.Controls.Add(this.l2AccountCompareWorkspace);
            this.pnlQuickWin.Controls.Add(this.l2AccountCompareMinuteWorkspace);
            this.pnlQuickWin.Controls.Add(this.l2AccountCompareRealWorkspace);
            this.pnlQuickWin.Controls.Add(this.l2AccountFifty);
            this.pnlQuickWin.Controls.Add(this.lblDataTime);
            this.pnlQuickWin.Controls.Add(this.panel1);
            this.pnlQuickWin.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlQuickWin.Location = new System.Drawing.Point(312, 0);
            this.pnlQuickWin.Margin = new System.Windows.Forms.Padding(0);
            this.pnlQuickWin.Name = "pnlQuickWin";
            this.pnlQuickWin.Size = new System.Drawing.Size(340, 644);
            this.pnlQuickWin.TabIndex = 0;
            this.pnlQuickWin.SizeChanged += new System.EventHandler(this.pnlQuickWin_SizeChanged);
            // 
            // l2AccountFifty
            // 
            this.l2AccountFifty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l2AccountFifty.Location = new System.Drawing.Point(0, 26);
            this.l2AccountFifty.Margin = new System.Windows.Forms.Padding(0);
            this.l2AccountFifty.Name = "l2AccountFifty";
            this.l2AccountFifty.Size = new System.Drawing.Size(340, 598);
            this.l2AccountFifty.TabIndex = 11;
            // 
            // lblDataTime
            // 
            this.lblDataTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDataTime.Font = new System.Drawing.Font("宋体", 11F);
            this.lblDataTime.ForeColor = System.Drawing.Color.Yellow;
            this.lblDataTime.Location = new System.Drawing.Point(0, 0);
            this.lblDataTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblDataTime.Name = "lblDataTime";
            this.lblDataTime.Size = new System.Drawing.Size(340, 26);
            this.lblDataTime.TabIndex = 2;
            this.lblDataTime.Text = "时间";
            this.lblDataTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDataTime.Paint += new System.Windows.Forms.PaintEventHandler(this.lblDataTime_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jToolbar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 624);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(340, 20);
            this.panel1.TabIndex = 10;
            this.panel1.Visible = false;
            // 
            // jToolbar1
            // 
            this.jToolbar1.Alignment = BRITEZA.XTrend.GDI.Orientation.East;
            this.jToolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("jToolbar1.BackgroundImage")));
            this.jToolbar1.ButtonFont = null;
            this.jToolbar1.Current = 0;
            this.jToolbar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jToolbar1.IsDefalutFont = true;
            this.jToolbar1.Items = new string[] {
        "快赢数据",
        "50档行情"};
            this.jToolbar1.Location = new System.Drawing.Point(0, 0);
            this.jToolbar1.Name = "jToolbar1";
            this.jToolbar1.Size = new System.Drawing.Size(340, 20);
            this.jToolbar1.TabIndex = 0;
            this.jToolbar1.ItemChanged += new System.EventHandler<BRITEZA.XTrend.GDI.ItemEventArgs>(this.jToolbar1_ItemChanged);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter.Location = new System.Drawing.Point(652, 0);
            this.splitter.MinExtra = 0;
            this.splitter.MinSize = 1;
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(1, 644);
            this.splitter.TabIndex = 12;
            this.splitter.TabStop = false;
            this.splitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.btnL2AccountCompare);
            this.pnlLeft.Controls.Add(this.analysisWorkspace);
            this.pnlLeft.Controls.Add(this.l2AdvView);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(312, 644);
            this.pnlLeft.TabIndex = 13;
            // 
            // analysisWorkspace
            // 
            this.analysisWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analysisWorkspace.Location = new System.Drawing.Point(0, 0);
            this.analysisWorkspace.Margin = new System.Windows.Forms.Padding(0);
            this.analysisWorkspace.Name = "analysisWorkspace";
            this.analysisWorkspace.Size = new System.Drawing.Size(312, 444);
            this.analysisWorkspace.TabIndex = 2;
            // 
            // l2AdvView
            // 
            this.l2AdvView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.l2AdvView.Location = new System.Drawing.Point(0, 444);
            this.l2AdvView.Margin = new System.Windows.Forms.Padding(0);
            this.l2AdvView.Name = "l2AdvView";
            this.l2AdvView.Size = new System.Drawing.Size(312, 200);
            this.l2AdvView.TabIndex = 9;
            // 
            // AnalysisCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlQuickWin);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.marketDataWorkspace);
            this.Name = "AnalysisCombine";
            this.Size = new System.Drawing.Size(853, 644);
            this.Load += new System.EventHandler(this.AnalysisCombine_Load);
            this.pnlQuickWin.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shows the real-time compare workspace as soon as the control loads. This also sets the
        /// collapse button to "&gt;&gt;" and calls Entry, so techAnalysisController must already be
        /// injected.
        /// </summary>
        private void AnalysisCombine_Load(object sender, EventArgs e)
        {
            this.L2AccountCompareRealStatus = true;
        }

    }
}
