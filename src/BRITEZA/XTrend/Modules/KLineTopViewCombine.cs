/*
 * Hosts a K-line chart with an optional zone panel docked on its right, wired into an event-broker
 * framework that injects services and controllers through attributed setters. Security changes and
 * view-entry events decide whether the zone panel is shown, redraw the chart and route into
 * OnRequest. OnRequest asks the stock quote service for history in chained chunks plus a realtime
 * slice, for the main security and for every overlay in Custom.SecurityPlugs. OnKLineDataResponse
 * merges each reply into the shared Custom.Data lists, applies the bonus setting, redraws and
 * requests the next older chunk. The right-click menu built by PopUp changes chart type,
 * coordinates, period, guide, bonus handling and overlays on that same shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;

namespace BRITEZA.XTrend.Modules
{
    [SmartPart]
    public class KLineTopViewCombine : UserControl
    {
        /// <summary>
        /// Injected by the framework through the setter below; it is not read anywhere in this
        /// class.
        /// </summary>
        RemotingService remoting = null;
        /// <summary>
        /// Injected quote service; every K-line history and realtime request goes through it, so it
        /// must be set before OnRequest or a response arrives.
        /// </summary>
        IStockQuote stockQuote = null;
        /// <summary>
        /// Created by the framework; it loads zone views into topviewZoneWorkspace and receives the
        /// chart's XY status changes.
        /// </summary>
        TechAnalysisController techAnalysisController = null;
        /// <summary>
        /// Created by the framework; it loads the "K" tool strip on entry and unloads it on close.
        /// </summary>
        ViewController viewController = null;
        /// <summary>
        /// Guide built by the GuideName setter and stored as the global normal guide; it stays null
        /// until that setter runs with a non-null value.
        /// </summary>
        Guide guide;

        #region 构造

        /// <summary>
        /// Designer controls are built first because every handler below is attached to kChart or
        /// toggles the workspace and splitter.
        /// </summary>
        public KLineTopViewCombine()
        {
            InitializeComponent();

            // Runs when the shared current security changes and repeats the zone-panel choice made
            // in OnEntryView, so both paths must be kept in step.
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                //用于控制隐藏的panel，应该在屏蔽之前，防止panel不显示的时候仍然接收事件
                //调用订阅事件
                if (!this.Enabled) 
                    return;

                // The zone panel appears in only two cases: the SH index 000001, which gets
                // TopViewIndexZoneCombine, or an SH instrument of type 股票, which gets
                // TopViewZoneCombine. Every other security hides both the panel and the splitter.
                if (Custom.Data.SecurityExchange == (byte)Exchange.SH)
                {
                    if (Custom.Data.SED.CurrentStaticInfo.IsIndex)
                    {
                        if (Custom.Data.SecurityID == "000001")
                        {
                            topviewZoneWorkspace.Visible = splitter.Visible = true;    //这个要放在后面一句的前端
                            techAnalysisController.Entry(typeof(TopViewIndexZoneCombine), topviewZoneWorkspace);
                        }
                        else
                        {
                            topviewZoneWorkspace.Visible = splitter.Visible = false;
                        }
                    }
                    else
                    {
                        //这里增加逻辑只有当阿股票的时候才显示
                        if (Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.股票)
                        {
                            topviewZoneWorkspace.Visible = splitter.Visible = true;
                            techAnalysisController.Entry(typeof(TopViewZoneCombine), topviewZoneWorkspace);
                        }
                        else
                        {
                            topviewZoneWorkspace.Visible = splitter.Visible = false;
                        }
                    }
                }
                else
                {
                    topviewZoneWorkspace.Visible = splitter.Visible = false;
                }
                // The chart is redrawn before new data is requested, so it first shows whatever is
                // already in memory for the new security.
                kChart.Draw();
                // Passes this control as the event data so the equality filter in OnRequest
                // accepts the call.
                OnRequest(null, new JEventArgs<object>(this));
            };

            // PageUp steps the shared current security back by one and PageDown forward by one;
            // that change then fires SecurityChanged above.
            kChart.KeyDown += delegate(object sender, KeyEventArgs e)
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
            };

            // Only a right click opens the menu, placed at the click point in chart coordinates.
            kChart.MouseClick += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.PopUp(e.X, e.Y);
                }
            };

            //指标区需要弹出框架
            kChart.EntryDate += new EventHandler<JEventArgs<int>>(delegate(object sender, JEventArgs<int> e)
            {
                // Shows the raw integer carried by the event.
                MessageBox.Show(string.Format("{0}", e.Data));
            });

            // Forwards the chart's visible range and cursor state so zone views driven by the
            // controller can follow it.
            kChart.XYStatusChanged += delegate(object sender, JEventArgs<XYStatus> e)
            {
                techAnalysisController.ChangeKLineXYStatus(e.Data);
            };

            // The header index picks the pane: 0 price guide, 1 volume guide, 2 normal guide; any
            // other index opens nothing.
            kChart.DoubleClickDivHeader += delegate(object sender, JEventArgs<int> e)
            {
                // The form is created on every double click, even when the pane's guide is hidden
                // and no dialog is shown.
                FrmGuideItemSetting frm = new FrmGuideItemSetting();
                switch (e.Data)
                {
                    case 0:     //双击主图指标框显示设置窗口
                        if (Custom.Guide.KPriceGuide.GuideVisible)   //指标显示才会设置。
                        {
                            // guideName is a static hand-off the settings form reads, so it has to
                            // be set before ShowDialog.
                            GuideDataConfig.guideName = Custom.Guide.KPriceGuide.Name;
                            frm.ShowDialog();
                        }
                        break;
                    case 1:
                        if (Custom.Guide.KVolumnGuide.GuideVisible)
                        {
                            GuideDataConfig.guideName = Custom.Guide.KVolumnGuide.Name;
                            frm.ShowDialog();
                        }
                        break;
                    case 2:
                        if (Custom.Guide.KNormalGuide.GuideVisible)
                        {
                            GuideDataConfig.guideName = Custom.Guide.KNormalGuide.Name;
                            frm.ShowDialog();
                        }
                        break;
                    default:
                        break;
                }
            };
        }

        #endregion

        #region 服务

        /// <summary>
        /// Filled in by the framework's service injection; the class only stores the value.
        /// </summary>
        [ServiceDependency]
        public RemotingService RemotingService
        {
            set { remoting = value; }
        }

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        #endregion

        #region 控制器

        /// <summary>
        /// CreateNew asks the framework for a fresh controller instance for this view rather than a
        /// shared one.
        /// </summary>
        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set { techAnalysisController = value; }
        }

        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        #endregion

        #region 用户设置的参数

        /// <summary>
        /// Exposed as a view parameter under the label 指标名称; the getter reports the class name of
        /// the stored guide.
        /// </summary>
        [TargetParameter("指标名称")]
        public string GuideName
        {
            get { return guide.GetType().Name; }
            set
            {
                if (null != value)
                {
                    // Only a bare class name is expected; the "BRITEZA.XTrend.Data." namespace is
                    // put in front. A null value leaves the current guide unchanged.
                    guide = Guide.Create(string.Format("{0}{1}", "BRITEZA.XTrend.Data.", value));
                    // Also replaces the global normal guide, so every chart that reads
                    // Custom.Guide.KNormalGuide sees the change.
                    Custom.Guide.KNormalGuide = guide;        //这个地方应该是全局变量, see xtrendchart
                }
                    
            }
        }

        #endregion

        #region 事件响应

        /// <summary>
        /// Only when the target affects this view, all three global guides are rebuilt from XML
        /// under their current names. This replaces any guide objects changed in memory.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                Custom.Guide.KPriceGuide = new xmlGuideLoad().LoadFromXML(Custom.Guide.KPriceGuide.Name);
                Custom.Guide.KVolumnGuide = new xmlGuideLoad().LoadFromXML(Custom.Guide.KVolumnGuide.Name);
                Custom.Guide.KNormalGuide = new xmlGuideLoad().LoadFromXML(Custom.Guide.KNormalGuide.Name);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one compares the event data to this control directly
        /// instead of calling Affect.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/CloseView")]
        public void OnCloseView(object sender, JEventArgs<object> e)
        {
            if (e.Data.Equals(this))
            {
                // Unloads the "K" tool strip that OnEntryView loaded.
                viewController.LoadToolStrip("K", false);
            }
        }

        /// <summary>
        /// Mirrors the SecurityChanged logic but does not redraw first. After requesting data it
        /// loads the "K" tool strip.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                if (Custom.Data.SecurityExchange == (byte)Exchange.SH)
                {
                    if (Custom.Data.SED.CurrentStaticInfo.IsIndex)
                    {
                        if (Custom.Data.SecurityID == "000001")
                        {
                            topviewZoneWorkspace.Visible = splitter.Visible = true;
                            techAnalysisController.Entry(typeof(TopViewIndexZoneCombine), topviewZoneWorkspace);
                        }
                        else
                        {
                            topviewZoneWorkspace.Visible = splitter.Visible = false;
                        }
                    }
                    else
                    {
                        //这里增加逻辑只有当阿股票的时候才显示
                        if (Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.股票)
                        {
                            topviewZoneWorkspace.Visible = splitter.Visible = true;
                            techAnalysisController.Entry(typeof(TopViewZoneCombine), topviewZoneWorkspace);
                        }
                        else
                        {
                            topviewZoneWorkspace.Visible = splitter.Visible = false;
                        }
                        
                    }
                }
                else
                {
                    topviewZoneWorkspace.Visible = splitter.Visible = false;
                }
                // Same self-addressed request as in the constructor, so OnRequest accepts it.
                OnRequest(null, new JEventArgs<object>(this));
                viewController.LoadToolStrip("K", true);
            }
        }

        /// <summary>
        /// The exchange, ID and K-line type last requested in full. OnRequest compares against
        /// these to decide whether to reload all history or only ask for realtime data.
        /// </summary>
        private byte securtyExchange = 0;
        private string securityID = string.Empty;
        /// <summary>
        /// Starts at 1, so OFFSET is -240 until OnRequest copies in the current K data's type.
        /// </summary>
        private byte kLineType = 1;
        /// <summary>
        /// Counts how many history responses have redrawn the chart since the last full reload.
        /// OnRequest resets it to 0 and OnKLineDataResponse stops drawing once it reaches 2.
        /// </summary>
        private int reDrawFlag = 0;

        //要使用K线数据加长范围 还需在这里加长
        private int OFFSET
        {
            // Signed span passed with every history request and used in absolute value as the
            // chunk-size threshold: -240 when kLineType is 1, otherwise -5.
            get
            {
                if (kLineType == 1)
                {
                    return -240;
                }
                else
                {
                    return -5;
                }
            }
        }

        /// <summary>
        /// Handles every K-line reply, whether it is for the main security, for an overlay, or
        /// stale. Replies for any other security or type are dropped.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/KLINE_DATA_RESPONSE")]
        public void OnKLineDataResponse(object sender, ResponseEventArgs<KLineData, KLineDataResponseTag> e)
        {
            // A disabled (hidden) view ignores replies, matching the guard in the SecurityChanged
            // handler.
            if (!this.Enabled)
                return;

            if (e.Usable)
            {
                if (e.Data.Count > 0)
                {
                    // For a history chunk, the next request should end one below the earliest
                    // TradeDate just received; realtime replies give 0, which ends the chain. For
                    // example, a first TradeDate of N leads to a follow-up request at N-1.
                    int index = (e.Tag.Mode == (byte)DataMode.HistoryApplyLoad)
                        ? e.Data[0].TradeDate - 1 : 0;

                    KLineDataItem last = e.Data[e.Data.Count - 1];

                    // The main-security branch runs only if the reply still matches the shared
                    // current security and this view's type; a reply for an earlier security falls
                    // through to the overlay check.
                    if ((Custom.Data.SecurityExchange == e.Data.SecurityExchange)
                        && (Custom.Data.SecurityID == e.Data.SecurityID)
                        && (this.kLineType == e.Tag.KLineType))
                    {
                        // The bars at the chart's end and cursor positions are captured before
                        // merging, because adding older items shifts indices. ResetXYStatus later
                        // puts the view back on these same bars.
                        KLineDataItem origLastEnd = Custom.Data.SED.CurrentKData.KLineData[kChart.XYStatus.End];
                        KLineDataItem origLastCurr = Custom.Data.SED.CurrentKData.KLineData[kChart.XYStatus.Current];
                        KLineData kLineData = Custom.Data.SED.CurrentKData.GetKLineData(e.Tag.KLineType);
                        // Last bar before the merge; the realtime branch compares it with the
                        // reply's last bar to skip redundant redraws.
                        KLineDataItem oldLast = kLineData[kLineData.Count - 1];
                        foreach (KLineDataItem item in e.Data.Items)
                        {
                            kLineData.Add(item);
                        }
                        // Items are appended in arrival order and then sorted, so chunks arriving
                        // out of order still form one ordered series.
                        kLineData.Sort();

                        // Unless a specific bonus index was chosen (ChoosePeriods and the 不复权 item
                        // set IsPointingBonus), BonusIndex is reset to int.MaxValue before the
                        // period data is rebuilt.
                        if (!Custom.Data.IsPointingBonus)
                        {
                            Custom.Data.SED.CurrentKData.BonusIndex = int.MaxValue;//每次都执行前复权
                            Custom.Data.IsPointingBonus = false;
                        }
                        // Rebuilds the period view of the merged data for the chart's current
                        // period; this must follow the sort and the bonus setting.
                        Custom.Data.SED.CurrentKData.InitPeriodsKLineData(kChart.Period);

                        if (e.Tag.Mode == (byte)DataMode.Realtime)
                        {
                            // A realtime redraw happens only when the chart is showing the newest
                            // bar (Count == End + 1) and the last bar's date, time or quantity
                            // changed. Scrolling back through history is therefore not disturbed
                            // by ticks.
                            if (kChart.XYStatus.Count == kChart.XYStatus.End + 1
                                && (last.TradeDate != oldLast.TradeDate || last.TradeTime != oldLast.TradeTime || last.TradeQty != oldLast.TradeQty))
                            {
                                kChart.Draw();
                            }
                        }
                        else
                        {
                            kChart.ResetXYStatus(origLastEnd, origLastCurr);

                            // Only the first two history replies after a full reload trigger a
                            // redraw; later chunks just extend the data.
                            if (reDrawFlag < 2)
                            {
                                kChart.Draw();
                                reDrawFlag++;
                            }

                            if (index > 0)
                            {
                                // For K-line type 2, chaining stops once the list holds more than
                                // 10000 items. The return also skips the cache save below.
                                if (e.Tag.KLineType == 2 && kLineData.Count > 10000)
                                {
                                    return;
                                }

                                // Requests the next older chunk ending at index, so the history
                                // loads by repeated replies until index is 0.
                                stockQuote.RequestKLineData(e.Data.SecurityExchange, e.Data.SecurityID
                                    , e.Tag.KLineType, (byte)DataMode.HistoryApplyLoad, index, OFFSET);

                            }
                            // A reply whose tag Count is smaller than the span saves the merged
                            // list to the local store. For example, with kLineType 1 a Count of
                            // 100 (below 240) saves; OnRequest reads this back on the next full
                            // reload.
                            if (e.Tag.Count < Math.Abs(OFFSET))
                            {
                                KLineDataManager.SaveKLineData(kLineData,e.Tag.KLineType);
                            }
                        }
                    }
                    else
                    {
                        // Overlay branch: the reply is used only if its security is still in
                        // SecurityPlugs and its type matches this view.
                        if (Custom.SecurityPlugs.Exists(sd => sd.SecurityExchange == e.Data.SecurityExchange && sd.SecurityID == e.Data.SecurityID))
                        {
                            if (kLineType == e.Tag.KLineType)
                            {
                                // A KData entry is added to the exchange's list only if none
                                // exists. The indexer then fetches the stored entry, so replies
                                // always merge into one shared object.
                                KData kData = new KData(Custom.Data);
                                kData.SecurityExchange = e.Data.SecurityExchange;
                                kData.SecurityID = e.Data.SecurityID;
                                if (!Custom.Data[e.Data.SecurityExchange].KDataList.Exist(kData))
                                {
                                    Custom.Data[e.Data.SecurityExchange].KDataList.Add(kData);
                                }
                                kData = Custom.Data[e.Data.SecurityExchange].KDataList[e.Data.SecurityExchange, e.Data.SecurityID];
                                KLineData kLineData = kData.GetKLineData(e.Tag.KLineType);
                                KLineDataItem oldLast = kLineData[kLineData.Count - 1];
                                foreach (KLineDataItem item in e.Data.Items)
                                {
                                    kLineData.Add(item);
                                }
                                kLineData.Sort();

                                if (!Custom.Data.IsPointingBonus)
                                {
                                    kData.BonusIndex = int.MaxValue;//每次都执行前复权
                                    Custom.Data.IsPointingBonus = false;
                                }
                                kData.InitPeriodsKLineData(kChart.Period);

                                // Overlays follow the same chaining and saving rules as the main
                                // security, but realtime replies neither redraw nor restore the
                                // view position.
                                if (e.Tag.Mode != (byte)DataMode.Realtime)
                                {
                                    if (index > 0)
                                    {
                                        if (e.Tag.KLineType == 2 && kLineData.Count > 10000)
                                        {
                                            return;
                                        }

                                        stockQuote.RequestKLineData(e.Data.SecurityExchange, e.Data.SecurityID
                                            , e.Tag.KLineType, (byte)DataMode.HistoryApplyLoad, index, OFFSET);
                                    }
                                    if (e.Tag.Count < Math.Abs(OFFSET))
                                    {
                                        KLineDataManager.SaveKLineData(kLineData,e.Tag.KLineType);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Broadcast topic: each view compares the event data with itself, so only the control
        /// passed in as data sends requests.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            //判断是否接收请求
            if (this.Equals(e.Data))
            {
                // The market overview date serves both as the start of the first history chunk and
                // as both bounds of the realtime request.
                int today = Custom.Data.SED.MarketOverview.OrigDate;

                // A change of exchange, ID or K-line type triggers the full reload. Otherwise only
                // realtime data is requested below.
                if (!securtyExchange.Equals(Custom.Data.SecurityExchange)
                    || !securityID.Equals(Custom.Data.SecurityID)
                    || !kLineType.Equals(Custom.Data.SED.CurrentKData.KLineType))//只有在换了股票或类型的时候才请求全部的数据
                {
                    securtyExchange = Custom.Data.SecurityExchange;
                    securityID = Custom.Data.SecurityID;
                    kLineType = Custom.Data.SED.CurrentKData.KLineType;

                    reDrawFlag = 0;

                    // Cached data, if any, is shown at once; the history request that follows
                    // refreshes it through OnKLineDataResponse.
                    KLineData data = KLineDataManager.ReadKLineData(new SecurityData(securtyExchange,securityID), kLineType);
                    if (null != data)
                    {
                        Custom.Data.SED.CurrentKData.GetKLineData(kLineType).ResetItems(data.Items);
                        kChart.Draw();
                    }
                    
                    stockQuote.RequestKLineData(securtyExchange, securityID, kLineType, (byte)DataMode.HistoryApplyLoad, today, OFFSET);
                    RequestPlugsData();
                }
                // Realtime slices are requested on every accepted call, for the main security and
                // each overlay, using the current kLineType.
                stockQuote.RequestKLineData(securtyExchange, securityID, kLineType, (byte)DataMode.Realtime, today, today);
                foreach (SecurityData sd in Custom.SecurityPlugs)
                {
                    stockQuote.RequestKLineData(sd.SecurityExchange, sd.SecurityID, kLineType, (byte)DataMode.Realtime, today, today);
                }
                
            }
        }

        /// <summary>
        /// Loads cached data for each overlay into its exchange's KDataList, redraws when a cache
        /// was found, then starts that overlay's history chain from today.
        /// </summary>
        private void RequestPlugsData()
        {
            int today = Custom.Data.SED.MarketOverview.OrigDate;
            foreach (SecurityData sd in Custom.SecurityPlugs)
            {
                KLineData data = KLineDataManager.ReadKLineData(sd, kLineType);
                if (null != data)
                {
                    KData kData = new KData(Custom.Data);
                    kData.SecurityExchange = sd.SecurityExchange;
                    kData.SecurityID = sd.SecurityID;
                    if (!Custom.Data[sd.SecurityExchange].KDataList.Exist(kData))
                    {
                        Custom.Data[sd.SecurityExchange].KDataList.Add(kData);
                    }
                    Custom.Data[sd.SecurityExchange].KDataList[sd].GetKLineData(kLineType).ResetItems(data.Items);
                    kChart.Draw();
                }
                stockQuote.RequestKLineData(sd.SecurityExchange, sd.SecurityID, kLineType, (byte)DataMode.HistoryApplyLoad, today, OFFSET);
            } 
        }

        #endregion

        /// <summary>
        /// Builds a new menu on each call from the current shared state, so check marks reflect
        /// settings at the moment of the click.
        /// </summary>
        public void PopUp(int x, int y)
        {
            ContextMenuStrip cms = new ContextMenuStrip();

            #region 大盘叠加

            // Index overlay is offered only for non-index securities; its handler toggles the
            // exchange's index (000001 on SH, 399001 on SZ) in SecurityPlugs.
            if (!Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                ToolStripMenuItem tsmi_Interject = new ToolStripMenuItem("大盘叠加", null, delegate(object sender, EventArgs e)
                {
                    bool isContains = false;
                    switch (Custom.Data.SecurityExchange)
                    {
                        case (byte)Exchange.SH:
                            isContains = Custom.SecurityPlugs.Exists(sd => sd.SecurityExchange.Equals((byte)Exchange.SH) && sd.SecurityID.Equals("000001"));
                            break;
                        case (byte)Exchange.SZ:
                            isContains = Custom.SecurityPlugs.Exists(sd => sd.SecurityExchange.Equals((byte)Exchange.SZ) && sd.SecurityID.Equals("399001"));
                            break;
                        default:
                            break;
                    }

                    if (!isContains)
                    {
                        // At most six overlays are kept; adding a seventh only shows a warning.
                        if (Custom.SecurityPlugs.Count == 6)
                            MessageBox.Show("叠加股票数已达上限，不能继续叠加！", "K线叠加", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                        {
                            switch (Custom.Data.SecurityExchange)
                            {
                                case (byte)Exchange.SH:
                                    Custom.SecurityPlugs.Add(new SecurityData((byte)Exchange.SH, "000001"));
                                    break;
                                case (byte)Exchange.SZ:
                                    Custom.SecurityPlugs.Add(new SecurityData((byte)Exchange.SZ, "399001"));
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        switch (Custom.Data.SecurityExchange)
                        {
                            case (byte)Exchange.SH:
                                Custom.SecurityPlugs.RemoveAll(sd => sd.SecurityExchange.Equals((byte)Exchange.SH) && sd.SecurityID.Equals("000001"));
                                break;
                            case (byte)Exchange.SZ:
                                Custom.SecurityPlugs.RemoveAll(sd => sd.SecurityExchange.Equals((byte)Exchange.SZ) && sd.SecurityID.Equals("399001"));
                                break;
                            default:
                                break;
                        }
                        // Removing the last overlay sets coordinates back to Normal.
                        if (Custom.SecurityPlugs.Count == 0)
                        {
                            kChart.CoordinateType = CoordinateType.Normal;
                        }
                    }

                    // Runs after both adding and removing, reloading cache and history for
                    // whatever overlays remain.
                    RequestPlugsData();
                });

                // The item is checked when the exchange's index is already an overlay, so clicking
                // it again removes it. Other exchanges leave it unchecked and the handler changes
                // nothing.
                switch (Custom.Data.SecurityExchange)
                {
                    case (byte)Exchange.SH:
                        tsmi_Interject.Checked = Custom.SecurityPlugs.Exists(sd => sd.SecurityExchange.Equals((byte)Exchange.SH) && sd.SecurityID.Equals("000001"));
                        break;
                    case (byte)Exchange.SZ:
                        tsmi_Interject.Checked = Custom.SecurityPlugs.Exists(sd => sd.SecurityExchange.Equals((byte)Exchange.SZ) && sd.SecurityID.Equals("399001"));
                        break;
                    default:
                        break;
                }
                cms.Items.Add(tsmi_Interject);
            }

            #endregion

            #region 指定股票叠加

            ToolStripMenuItem tsmi_UserDefined = new ToolStripMenuItem("叠加指定股票", null, delegate(object sender, EventArgs e)
            {
            });
            cms.Items.Add(tsmi_UserDefined);

            #endregion

            #region 删除全部线

            // Delete entries appear only when overlays exist. Each submenu item is labelled with
            // the overlay's Symbol, which DeleteUserDefinedStockLine uses to find it.
            if (Custom.SecurityPlugs.Count > 0)
            {
                ToolStripMenuItem tsmi_DeleteAll = new ToolStripMenuItem("删除全部叠加股票", null, delegate(object sender, EventArgs e)
                {
                    Custom.SecurityPlugs.Clear();
                });
                cms.Items.Add(tsmi_DeleteAll);

                ToolStripMenuItem tsmi_DeleteSpecified = new ToolStripMenuItem("删除指定叠加股票");
                cms.Items.Add(tsmi_DeleteSpecified);

                foreach (SecurityData sd in Custom.SecurityPlugs)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem(
                        Custom.Data[sd.SecurityExchange].StaticInfoList[sd.SecurityID].Symbol,
                        null, DeleteUserDefinedStockLine);
                    tsmi_DeleteSpecified.DropDownItems.Add(tsmi);
                }
            }

            #endregion

            #region 分隔模式

            ToolStripMenuItem tsmi_DivModes = new ToolStripMenuItem("窗口显示");
            cms.Items.Add(tsmi_DivModes);

            // Distinct drops repeated values that Enum.GetValues yields for enum members sharing a
            // value. The enum value is kept in Tag for the handler to cast back.
            foreach (object v in Enum.GetValues(typeof(KDivStatus)).Cast<object>().Distinct())
            {
                object tmp_v = v;
                string name = tmp_v.ToString();
                switch ((KDivStatus)tmp_v)
                {
                    case KDivStatus.OnlyHistoryPrice:
                        name = "指标";
                        break;
                    case KDivStatus.OnlyZone:
                        name = "K线";
                        break;
                    case KDivStatus.ZoneAndHistoryPrice:
                        name = "K线+指标";
                        break;
                    case KDivStatus.ZoneAndVolume:
                        name = "K线+量";
                        break;
                    case KDivStatus.ZoneAndAll:
                        name = "K线+量+指标";
                        break;
                    default:
                        break;
                }
                ToolStripMenuItem tsmi = new ToolStripMenuItem(name, null, ChooseDiv);
                tsmi.Tag = tmp_v;

                tsmi_DivModes.DropDownItems.Add(tsmi);
            }

            #endregion

            #region 主图类型

            ToolStripMenuItem tsmi_KLineType = new ToolStripMenuItem("主图类型");
            cms.Items.Add(tsmi_KLineType);

            // Same pattern as the divider menu; the item matching the chart's current KLineType is
            // checked.
            foreach (object v in Enum.GetValues(typeof(KLineType)).Cast<object>().Distinct())
            {
                object tmp_v = v;
                string name = tmp_v.ToString();
                switch ((KLineType)tmp_v)
                {
                    case KLineType.US:
                        name = "美国线";
                        break;
                    case KLineType.Post:
                        name = "蜡烛线";
                        break;
                    case KLineType.Trend:
                        name = "趋势线";
                        break;
                    default:
                        break;
                }
                ToolStripMenuItem tsmi = new ToolStripMenuItem(name, null, ChooseKLineType);
                tsmi.Tag = tmp_v;

                tsmi_KLineType.DropDownItems.Add(tsmi);
                if (tmp_v.Equals(kChart.KLineType))
                {
                    tsmi.CheckState = CheckState.Checked;
                }
            }

            #endregion

            #region 坐标类型

            ToolStripMenuItem tsmi_CoordinateType = new ToolStripMenuItem("坐标类型");
            cms.Items.Add(tsmi_CoordinateType);

            foreach (object v in Enum.GetValues(typeof(CoordinateType)).Cast<object>().Distinct())
            {
                object tmp_v = v;
                string name = tmp_v.ToString();
                switch ((CoordinateType)tmp_v)
                {
                    case CoordinateType.Normal:
                        name = "普通坐标";
                        break;
                    case CoordinateType.P618:
                        name = "黄金分割";
                        break;
                    case CoordinateType.Percent:
                        name = "百分比";
                        break;
                    default:
                        break;
                }
                ToolStripMenuItem tsmi = new ToolStripMenuItem(name, null, ChooseCoordinateType);
                tsmi.Tag = tmp_v;

                tsmi_CoordinateType.DropDownItems.Add(tsmi);
                if (tmp_v.Equals(kChart.CoordinateType))
                {
                    tsmi.CheckState = CheckState.Checked;
                }
            }

            #endregion

            #region 周期选择

            ToolStripMenuItem tsmi_Periods = new ToolStripMenuItem("周期选择");
            cms.Items.Add(tsmi_Periods);

            foreach (object v in Enum.GetValues(typeof(KLineDatePeriods)).Cast<object>().Distinct())
            {
                object tmp_v = v;
                ToolStripMenuItem tsmi = new ToolStripMenuItem(Const.KLineDatePeriodsList[(KLineDatePeriods)tmp_v], null, ChoosePeriods);
                tsmi.Tag = tmp_v;

                tsmi_Periods.DropDownItems.Add(tsmi);
                if (tmp_v.Equals(kChart.Period))
                {
                    tsmi.CheckState = CheckState.Checked;
                }
            }

            #endregion

            #region 指标切换

            ToolStripMenuItem tsmi_Guides = new ToolStripMenuItem("切换指标");
            cms.Items.Add(tsmi_Guides);

            // Items carry the full type name in Tag because ChooseGuide passes it straight to
            // Guide.Create, while the GuideName setter adds the namespace itself.
            IList<Type> types = Guide.GetTypes(GuideTargetType.Normal);
            foreach (Type type in types)
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem(type.Name, null, ChooseGuide);
                tsmi.Tag = type.FullName;

                tsmi_Guides.DropDownItems.Add(tsmi);
                if (type.FullName.Equals(Custom.Guide.KNormalGuide.GetType().FullName))
                {
                    tsmi.CheckState = CheckState.Checked;
                }
            }

            #endregion

            // Bonus handling is offered only for non-index securities. The two adjusted items
            // carry a BonusType in Tag, and the 不复权 item carries the int -1.
            if (!Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                #region 复权设置

                ToolStripMenuItem tsmi_BonusType = new ToolStripMenuItem("复权处理");
                cms.Items.Add(tsmi_BonusType);

                ToolStripMenuItem tsmi_surface = new ToolStripMenuItem("前复权", null, ChooseBonusType);
                tsmi_surface.Tag = BonusType.Surface;
                // An adjusted item is checked only when its type is selected and BonusIndex is not
                // -1, since -1 means unadjusted whatever the BonusType.
                if (Custom.Data.BonusType.Equals(tsmi_surface.Tag)
                    && Custom.Data.SED.CurrentKData.BonusIndex != -1)
                {
                    tsmi_surface.CheckState = CheckState.Checked;
                }
                tsmi_BonusType.DropDownItems.Add(tsmi_surface);

                ToolStripMenuItem tsmi_reverse = new ToolStripMenuItem("后复权", null, ChooseBonusType);
                tsmi_reverse.Tag = BonusType.Reverse;
                if (Custom.Data.BonusType.Equals(tsmi_reverse.Tag)
                    && Custom.Data.SED.CurrentKData.BonusIndex != -1)
                {
                    tsmi_reverse.CheckState = CheckState.Checked;
                }
                tsmi_BonusType.DropDownItems.Add(tsmi_reverse);


                ToolStripMenuItem tsmi_actual = new ToolStripMenuItem("不复权", null, ChooseBonusType);
                tsmi_actual.Tag = -1;
                if (Custom.Data.SED.CurrentKData.BonusIndex == -1)
                {
                    tsmi_actual.CheckState = CheckState.Checked;
                }
                tsmi_BonusType.DropDownItems.Add(tsmi_actual);

                #endregion
            }

            if (!Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                #region 所属版块

                ToolStripMenuItem cbTstmiBlock = new ToolStripMenuItem("所属板块", null, delegate(object sender, EventArgs e)
                {
                    GroupOfStockFrm gof = new GroupOfStockFrm();
                    gof.ShowDialog();
                });
                cms.Items.Add(cbTstmiBlock);

                #endregion
            }

            ToolStripMenuItem tsmi_Trend = new ToolStripMenuItem("分时走势", null, delegate(object sender, EventArgs e)
            {
            });
            cms.Items.Add(tsmi_Trend);

            cms.Show(this, x, y);
        }

        private void frmSecurityIDsPicker_OnSelected(object sender, EventArgs e)
        {
        }

        #region 叠加指标线 相关事件

        /// <summary>
        /// Finds the overlay whose Symbol equals the clicked item's text and removes the first
        /// match. The loop stops right after Remove, so enumeration never continues over the
        /// changed collection.
        /// </summary>
        private void DeleteUserDefinedStockLine(object sender, EventArgs e)
        {
            foreach (SecurityData sd in Custom.SecurityPlugs)
            {
                if (Custom.Data[sd.SecurityExchange].StaticInfoList[sd.SecurityID].Symbol == ((ToolStripMenuItem)sender).Text)
                {
                    Custom.SecurityPlugs.Remove(sd);
                    break;
                }
            }
        }
        
        #endregion

        private void ChooseDiv(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the enum value stored in Tag by PopUp and applies it to the chart.
        /// </summary>
        private void ChooseKLineType(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            kChart.KLineType = (KLineType)tsmi.Tag;
        }

        private void ChooseCoordinateType(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            kChart.CoordinateType = (CoordinateType)tsmi.Tag;
        }

        /// <summary>
        /// Switching period sets the data to unadjusted and marks the bonus as pinned, so later
        /// reply merges keep BonusIndex at -1 instead of resetting it to int.MaxValue.
        /// </summary>
        private void ChoosePeriods(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            Custom.Data.SED.CurrentKData.BonusIndex = -1;
            Custom.Data.IsPointingBonus = true;
            kChart.Period = (KLineDatePeriods)tsmi.Tag;
        }

        private void ChooseGuide(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            Custom.Guide.KNormalGuide = Guide.Create(tsmi.Tag as string);
        }

        //前后复权
        private void ChooseBonusType(object sender, EventArgs e)
        {
            // Tag type tells the items apart: a BonusType selects that adjustment from the end
            // (int.MaxValue), while the int -1 pins the data unadjusted. Both paths rebuild the
            // period data for the current chart period.
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi.Tag.GetType() == typeof(BonusType))
            {
                Custom.Data.BonusType = (BonusType)tsmi.Tag;
                Custom.Data.IsPointingBonus = false;
                Custom.Data.SED.CurrentKData.BonusIndex = int.MaxValue;
                Custom.Data.SED.CurrentKData.InitPeriodsKLineData(kChart.Period);
            }
            else
            {
                Custom.Data.SED.CurrentKData.BonusIndex = (int)tsmi.Tag;
                Custom.Data.IsPointingBonus = true;
                Custom.Data.SED.CurrentKData.InitPeriodsKLineData(kChart.Period);
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Right-docked host for the zone views; it is shown and hidden together with the splitter.
        /// </summary>
        private DeckWorkspace topviewZoneWorkspace;
        private Splitter splitter;
        private KChart kChart;

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base control release its
        /// children.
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
        /// Docking follows the order the controls are added, so the workspace sits at the far
        /// right, the splitter to its left, and kChart fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KLineCombine));
            this.topviewZoneWorkspace = new DeckWorkspace();
            this.splitter = new Splitter();
            this.kChart = new KChart();
            this.SuspendLayout();
            // 
            // topviewZoneWorkspace
            // 
            this.topviewZoneWorkspace.Dock = DockStyle.Right;
            this.topviewZoneWorkspace.Location = new Point(555, 0);
            this.topviewZoneWorkspace.Name = "topviewZoneWorkspace";
            this.topviewZoneWorkspace.Size = new Size(400, 644);
            this.topviewZoneWorkspace.TabIndex = 7;
            // 
            // splitter
            // 
            this.splitter.Dock = DockStyle.Right;
            this.splitter.Location = new Point(477, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new Size(1, 520);
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            // 
            // kChart
            // 
            this.kChart.BackgroundImage = ((Image)(resources.GetObject("kChart.BackgroundImage")));
            this.kChart.CoordinateType = CoordinateType.Normal;
            this.kChart.Dock = DockStyle.Fill;
            this.kChart.IsZone = false;
            this.kChart.KLineType = KLineType.Post;
            this.kChart.Location = new Point(0, 0);
            this.kChart.Name = "kChart";
            this.kChart.Period = KLineDatePeriods.Day;
            this.kChart.Size = new Size(477, 520);
            this.kChart.TabIndex = 2;
            // 
            // KLineCombine
            // 
            this.Controls.Add(this.kChart);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.topviewZoneWorkspace);
            this.Name = "KLineCombine";
            this.Size = new Size(720, 520);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
