/*
 * Shows a security's price bars with volume and indicator panes, and keeps the bar data for them
 * loaded. Selection changes, key presses, menu picks and bus events lead into OnRequest. OnRequest
 * reloads history when the security or period differs from the last load, then asks for today's
 * bar for the main and overlay securities. OnKLineDataResponse merges each bar reply into the
 * shared cache, saves day bars to disk and redraws. Indicator changes run through OnChooseGuide,
 * which checks IsShowGuid, swaps guides in Common.Custom.Guide and asks quickWin for the indicator
 * data; those replies are stored in Common.Custom.QWGuideData and trigger a draw. Apart from a few
 * flags and the last-load key, all state lives in shared Common.Custom objects, so many handlers
 * first check Enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.Commands;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Chart view for price history (KChart). Owns no data: every series lives in
    /// Common.Custom.Data and is shared with other views, so edits here change what those views see
    /// as well.
    /// </summary>
    [SmartPart]
    public class KLineCombine : JStockView<KChart>
    {
        #region 变量区

        /// <summary>
        /// Holds the guide built by the GuideName setter. The GuideName getter reads this field's
        /// class name, so the setter has to run before the getter is used.
        /// </summary>
        Guide guide;

        /// <summary>
        /// X position of the last mouse press on the chart. The right-button handlers compare it
        /// with the current X: an equal X means a plain click, which opens the menu, and a
        /// different X means a drag that selects a zone of bars.
        /// </summary>
        int mouseDownXPos = 0;
        /// <summary>
        /// PageUp and PageDown set this to false. Home, End, unhandled keys and every KeyUp set it
        /// back to true.
        /// </summary>
        bool isreq = true;

        //是否已经绘制CW
        bool cwhasdraw = false;

        //是否已经请求CW数据
        bool reqcw = false;

        //是否需要切换到操盘线时变更指标为MA
        bool needRefPriceGuide = false;

        //是否已经绘制CPX
        bool cpxhasdraw = false;

        //判断是否为单击指标按钮切换指标
        bool isBtnClickGuide = false;

        //是否是指数数据
        bool isIndexData = true;

        /// <summary>
        /// Last security and period that a history load was started for. OnRequest compares them
        /// with the current selection and reloads only when one of them differs.
        /// </summary>
        byte securtyExchange = 0;
        /// <summary>
        /// Starts empty, like the exchange at 0, so the first OnRequest always sees a change and
        /// loads history.
        /// </summary>
        string securityID = string.Empty;
        /// <summary>
        /// Also sent as the period argument of every bar request, and it picks OFFSET and the
        /// day-versus-other branches. OnEntryView sets it to 0 so the next OnRequest reloads;
        /// OnRequest then copies the current type back into it.
        /// </summary>
        byte kLineType = 1;
        /// <summary>
        /// Counts the draws done inside the history-reply path since the last reload. Only the
        /// first two replies after a reload force a draw there; later ones fall through to the draw
        /// after the branch.
        /// </summary>
        int reDrawFlag = 0;

        #endregion

        #region 服务区
        
        /// <summary>
        /// Stored by the RemotingService setter below.
        /// </summary>
        RemotingService remoting = null;
        /// <summary>
        /// Sends every bar request from this view. The replies come back through
        /// OnKLineDataResponse, which checks exchange, code and period to decide where each reply
        /// goes.
        /// </summary>
        IStockQuote stockQuote = null;
        /// <summary>
        /// Sends the indicator-data requests issued by OnChooseGuide, ChooseHyGuide, ChoseMainGuide
        /// and RequestPSO. Their replies arrive in the QUICKWIN handlers near the end of the class.
        /// </summary>
        IQuickWin quickWin = null;
        /// <summary>
        /// Changes the chart period, opens the minute line for a bar, forwards window changes and
        /// asks for quick-win data.
        /// </summary>
        TechAnalysisController techAnalysisController = null;
        /// <summary>
        /// Shows and hides the tool strips named "X", "Y" and "Z". The second argument of
        /// LoadToolStrip is true to show a strip and false to hide it.
        /// </summary>
        ViewController viewController = null;
        /// <summary>
        /// Used only by the minute-chart menu item to jump to FN.Real.
        /// </summary>
        LinkController linkController = null;
        /// <summary>
        /// Runs named commands such as SetRight, AddStkK, BKType and AddMyStk. Keys and menu items
        /// reach those commands only through this controller.
        /// </summary>
        OperController operController = null;

        #endregion

        /// <summary>
        /// Wires the shared security-changed event and the chart's key, mouse and indicator events.
        /// Each handler runs only while this view is enabled.
        /// </summary>
        public KLineCombine()
        {
            // Rebuilds the view for the newly selected security in a fixed order: reset the flags
            // and guides, clear old fund-flow data, reset the zone, draw, reload history, request
            // the index bar, then switch the tool strips. The history reload must come before the
            // index request, because that request uses securtyExchange and kLineType as OnRequest
            // leaves them.
            Common.Custom.Data.SecurityChanged += new EventHandler<Data.JEventArgs<SecurityData>>((sender, e) =>
            {
                // Several views may listen to this event, but only the enabled one rebuilds its
                // chart.
                if (!this.Enabled)
                {
                    return;
                }

                // Both draw flags are cleared for the new security. cwhasdraw is read a few lines
                // below, so clearing it here means ClearCWData runs on every security change.
                cpxhasdraw = false;
                cwhasdraw = false;
                // Indexes always fall back to MACD. The drop-down items are rebuilt only when the
                // view moves between index and non-index, because its item list differs for the
                // two.
                if (Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                {
                    if (!isIndexData)
                    {
                        // The button's item list is rebuilt before the flag is flipped. The flag
                        // then records the new kind, so the next change compares against it.
                        DataChart.guideBtn.ResetButtonItems();
                        isIndexData = true;
                    }
                    // For an index, whatever guide was chosen for the previous security is
                    // replaced before the quick-win check below runs.
                    Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);
                }
                else
                {
                    if (isIndexData)
                    {
                        // For a stock, the current guide is kept here and only tested in the
                        // quick-win block below.
                        DataChart.guideBtn.ResetButtonItems();
                        isIndexData = false;
                    }
                }
                // Fund-flow data belongs to the previous security, so it must be cleared before
                // anything is redrawn.
                Common.Custom.QWGuideData.ClearData();
                if (!cwhasdraw)
                {
                    Common.Custom.QWGuideData.ClearCWData();
                }

                // A quick-win indicator is kept only if it is allowed for the new security and the
                // view is showing. Otherwise volume and the indicator go back to MA2 and MACD.
                if (Common.Custom.Guide.KNormalGuide.IsQuickWinGuide)
                {
                    // IsShowGuid tests the new security and the current period. When the guide is
                    // kept, choosing it again sends the data request for the new security.
                    if (IsShowGuid() && this.Visible)
                    {
                        this.OnChooseGuide(Common.Custom.Guide.KNormalGuide);
                    }
                    else
                    {
                        // MA2 is loaded through xmlGuideLoad by its full type name, while MACD is
                        // built with Guide.Create.
                        Common.Custom.Guide.KVolumnGuide = new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.MA2");
                        Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);

                        if (Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No6)
                        {
                            Common.Custom.Guide.KVolumnGuide = new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.MA2");
                            Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);
                        }
                    }
                }

                // The selected zone holds bar indexes into the previous security's series. Reset
                // them to -1 (no zone) so they never index into the new data.
                DataChart.XYStatus.Zone = -1;
                DataChart.XYStatus.ZoneBegin = -1;
                DataChart.XYStatus.ZoneEnd = -1;

                // Draws once with the cleared zone and fund-flow data before any new bars are
                // requested. The reply handlers draw again as bars arrive.
                DataChart.Draw();

                // Loads this view's own history before the index request below.
                OnRequest(null, new JEventArgs<object>(this));

                // Exchange 1 and 2 each request one bar of their market index for today (start and
                // end are both the market date). Any other exchange requests nothing.
                if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSHA)
                {
                    // securtyExchange and kLineType here are the values that the OnRequest call
                    // above just stored, so they match the current selection.
                    stockQuote.RequestKLineData(securtyExchange, "000001", kLineType, 1,
                        Common.Custom.Data.SED.MarketOverview.OrigDate, Common.Custom.Data.SED.MarketOverview.OrigDate);
                }
                else if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSZA)
                {
                    stockQuote.RequestKLineData(securtyExchange, "399001", kLineType, 1,
                        Common.Custom.Data.SED.MarketOverview.OrigDate, Common.Custom.Data.SED.MarketOverview.OrigDate);
                }

                // Hides one of the two tool strips and shows the other, depending on index or
                // stock. Strip Z is shown only for stocks.
                viewController.LoadToolStrip(Common.Custom.Data.SED.CurrentStaticInfo.IsIndex ? "Y" : "X", false);
                // The strip for the other kind is hidden first, then this kind's strip is shown.
                // For an index, "Y" is hidden and "X" shown; for a stock, "X" is hidden and "Y"
                // shown.
                viewController.LoadToolStrip(Common.Custom.Data.SED.CurrentStaticInfo.IsIndex ? "X" : "Y", true);

                // "Z" is always hidden first and then shown only for a stock. For an index, the
                // else branch hides it again.
                viewController.LoadToolStrip("Z", false);
                if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                    viewController.LoadToolStrip("Z", true);
                else
                    viewController.LoadToolStrip("Z", false);

                // Cleared at the end of every security change, after all the steps above have run.
                Common.Custom.isForCW = false;

            });

            // Page keys only flag that no reload is needed yet. The actual move happens on KeyUp.
            // Home and End step through indicators unless the cross-hair is showing or Ctrl is
            // held.
            DataChart.KeyDown += new KeyEventHandler((sender, e) =>
            {
                // Ctrl combinations run named commands through operController. Any key not listed
                // falls to default and sets isreq to true.
                switch (e.KeyCode)
                {
                    case Keys.PageUp:
                        // Quick-win data is cleared here because the move to the next security
                        // happens on KeyUp, and the old data must not stay for it.
                        if (Common.Custom.Guide.KNormalGuide.IsQuickWinGuide)
                            Common.Custom.QWGuideData.ClearData();
                        isreq = false;
                        break;
                    case Keys.PageDown:
                        if (Common.Custom.Guide.KNormalGuide.IsQuickWinGuide)
                            Common.Custom.QWGuideData.ClearData();
                        isreq = false;
                        break;
                    case Keys.Home:
                        // Vernier is the cross-hair flag that OnHasActiveObject also reports.
                        // While it is on, Home and End are left to the chart.
                        if (!DataChart.XYStatus.Vernier &&
                            (Control.ModifierKeys != Keys.Control))
                        {
                            Common.Custom.QWGuideData.ClearData();
                            isreq = true;
                            // NextGuide(-1) steps back one sub-type when the guide has one to step
                            // to, otherwise back one guide in the list.
                            this.NextGuide(-1);
                        }
                        break;
                    case Keys.End:
                        if (!DataChart.XYStatus.Vernier &&
                            (Control.ModifierKeys != Keys.Control))
                        {
                            Common.Custom.QWGuideData.ClearData();
                            isreq = true;
                            this.NextGuide(1);
                        }
                        break;
                    case Keys.O:
                        if ((e.Modifiers & Keys.Control) != 0)
                            operController.ExecuteCommand("AddStkK");
                        break;
                    case Keys.G:
                        if ((e.Modifiers & Keys.Control) != 0)
                        {
                            // Ctrl+G removes every overlay security at once. Unlike the menu item
                            // that removes them all, this key does not redraw.
                            Common.Custom.SecurityPlugs.Clear();
                        }
                        break;
                    case Keys.L:
                        break;
                    case Keys.R:
                        if ((e.Modifiers & Keys.Control) != 0)
                        {
                            operController.ExecuteCommand("BKType");
                        }
                        break;
                    case Keys.Z:
                        if ((e.Modifiers & Keys.Control) != 0)
                            operController.ExecuteCommand("AddMyStk");
                        break;
                    case Keys.V:
                        if ((e.Modifiers & Keys.Control) != 0)
                        {
                            // Ctrl+V and Ctrl+B pick an adjustment type. When the adjustment index
                            // is active and the type changes, it is set back to -1. Because
                            // SetRight toggles between -1 and int.MaxValue, this makes the command
                            // switch adjustment on rather than off.
                            if (Common.Custom.Data.BonusType == BonusType.BonusBefore &&
                                Common.Custom.Data.SED.CurrentKData.BonusIndex != -1)
                            {
                                Common.Custom.Data.SED.CurrentKData.BonusIndex = -1;
                            }

                            // The type is stored before SetRight runs, so OnSetRight's rebuild
                            // runs with the new type already in place.
                            Common.Custom.Data.BonusType = BonusType.Normal;
                            operController.ExecuteCommand("SetRight");
                        }
                        break;
                    case Keys.B:
                        if ((e.Modifiers & Keys.Control) != 0)
                        {
                            if (Common.Custom.Data.BonusType == BonusType.Normal &&
                                Common.Custom.Data.SED.CurrentKData.BonusIndex != -1)
                            {
                                // Mirrors Ctrl+V. Ctrl+B picks BonusBefore, and the index is reset
                                // only when the type changes from Normal.
                                Common.Custom.Data.SED.CurrentKData.BonusIndex = -1;
                            }

                            Common.Custom.Data.BonusType = BonusType.BonusBefore;
                            operController.ExecuteCommand("SetRight");
                        }
                        break;
                    case Keys.N:
                        if ((e.Modifiers & Keys.Control) != 0)
                        {
                            // Ctrl+N toggles adjustment and leaves the type as it was.
                            operController.ExecuteCommand("SetRight");
                        }
                        break;
                    case Keys.Left:
                        break;
                    default:
                        isreq = true;
                        break;
                }
            });

            // Every key release re-arms reloading. If the key came from zone selection (fromzone),
            // it is consumed once without moving.
            DataChart.KeyUp += new KeyEventHandler((sender, e) =>
            {
                isreq = true;
                if (Common.Custom.fromzone)
                {
                    Common.Custom.fromzone = false;
                    return;
                }
                switch (e.KeyCode)
                {
                    case Keys.End:
                        break;
                    case Keys.Home:
                        break;
                    // Keys.Next and Keys.Prior are PageDown and PageUp: they move one security
                    // forward or back, then reload.
                    case Keys.Next:
                        // OnRequest is called right after the move. It reloads history only if the
                        // move actually changed the security or the period; otherwise it refreshes
                        // the overlays.
                        Common.Custom.Data.Next(1);
                        this.OnRequest(null, new JEventArgs<object>(this));
                        break;
                    case Keys.Prior:
                        Common.Custom.Data.Next(-1);
                        this.OnRequest(null, new JEventArgs<object>(this));
                        break;
                    case Keys.Down:
                        break;
                    case Keys.Left:
                        break;
                    default:
                        break;
                }
            });

            //操盘线定位
            DataChart.MouseDown += new MouseEventHandler((sender, e) =>
            {
                // Recorded for every button, but only the right-button handlers below read it.
                mouseDownXPos = e.X;
            });
            //选择操盘线
            DataChart.MouseMove += new MouseEventHandler((sender, e) =>
            {
                // Dragging with the right button picks a range of bars. Screen x is turned into a
                // bar index by adding the first visible bar. The range is clamped to the last
                // visible bar and kept so that ZoneBegin <= ZoneEnd.
                if (e.Button == MouseButtons.Right && mouseDownXPos != e.X)
                {
                    // Example: if GetIndex returns 3 and 8 for the two x positions and Begin is
                    // 100, the zone runs from 103 to 108, whichever way the drag went.
                    int begIndex = DataChart.XYFrame.GetIndex(Math.Min(e.X, mouseDownXPos)) + DataChart.XYStatus.Begin;
                    int endIndex = DataChart.XYFrame.GetIndex(Math.Max(e.X, mouseDownXPos)) + DataChart.XYStatus.Begin;

                    // Example: with End 105, an endIndex of 108 becomes 105. A begIndex of 107
                    // then also becomes 105, which gives a one-bar zone.
                    if (endIndex > DataChart.XYStatus.End)
                        endIndex = DataChart.XYStatus.End;
                    if (begIndex > endIndex)
                        begIndex = endIndex;

                    DataChart.XYStatus.ZoneEnd = endIndex;
                    DataChart.XYStatus.ZoneBegin = begIndex;
                }
            });
            //弹出窗口和定位操盘线
            DataChart.MouseClick += new MouseEventHandler((sender, e) =>
            {
                // A right-click with no drag opens the menu and clears the zone. A right-click
                // after a drag keeps the dragged range instead.
                if ((e.Button == MouseButtons.Right) && (mouseDownXPos == e.X))
                {
                    // PopUp builds and shows the menu. The zone is then cleared by the else branch
                    // below, because the drag test fails for an unmoved click.
                    PopUp(e.X, e.Y);
                }
                if ((e.Button == MouseButtons.Right) && (e.X != mouseDownXPos))
                {
                    // Same range calculation as in MouseMove, so the zone ends at the position
                    // where the button was released.
                    int begIndex = DataChart.XYFrame.GetIndex(Math.Min(e.X, mouseDownXPos)) + DataChart.XYStatus.Begin;
                    int endIndex = DataChart.XYFrame.GetIndex(Math.Max(e.X, mouseDownXPos)) + DataChart.XYStatus.Begin;

                    if (endIndex > DataChart.XYStatus.End)
                        endIndex = DataChart.XYStatus.End;
                    if (begIndex > endIndex)
                        begIndex = endIndex;

                    DataChart.XYStatus.ZoneEnd = endIndex;
                    DataChart.XYStatus.ZoneBegin = begIndex;
                }
                else
                {
                    // Left and middle clicks also land here and clear any zone.
                    DataChart.XYStatus.ZoneBegin = -1;
                    DataChart.XYStatus.ZoneEnd = -1;
                    DataChart.XYStatus.Zone = -1;
                }

                DataChart.Draw();

            });
            // The int carried by the chart event is passed unchanged to techAnalysisController to
            // show the minute line for that bar.
            DataChart.EntryDate += new EventHandler<Data.JEventArgs<int>>((sender, e) =>
            {
                techAnalysisController.ShowHistoryMinuteLine(e.Data);
            });

            // Every change of the visible window or cursor is passed to techAnalysisController
            // unchanged.
            DataChart.XYStatusChanged += new EventHandler<Data.JEventArgs<XYStatus>>((sender, e) =>
            {
                techAnalysisController.ChangeKLineXYStatus(e.Data);
            });
            //被调出来的双击事件
            DataChart.DoubleClickDivHeader += new EventHandler<Data.JEventArgs<int>>((sender, e) =>
            {
                // The header number picks the pane: 0 is price, 1 is volume, 2 is the indicator
                // pane. The settings dialog opens only if that pane's guide is visible.
                FrmGuideItemSetting x = new FrmGuideItemSetting();
                switch (e.Data)
                {
                    case 0:
                        if (Common.Custom.Guide.KPriceGuide.GuideVisible)
                        {
                            // The dialog reads the guide name from the static
                            // GuideDataConfig.guideName, so the name must be set before
                            // ShowDialog.
                            GuideDataConfig.guideName = Common.Custom.Guide.KPriceGuide.Name;
                            x.ShowDialog();
                        }
                        break;
                    case 1:
                        if (Common.Custom.Guide.KVolumnGuide.GuideVisible)
                        {
                            GuideDataConfig.guideName = Common.Custom.Guide.KVolumnGuide.Name;
                            x.ShowDialog();
                        }
                        break;
                    case 2:
                        if (Common.Custom.Guide.KNormalGuide.GuideVisible)
                        {
                            GuideDataConfig.guideName = Common.Custom.Guide.KNormalGuide.Name;
                            x.ShowDialog();
                        }
                        break;
                }
            });

            //下拉按钮点击事件
            DataChart.guideBtn.GuideItemChanged += new GuideItemChanged((sender, item) =>
            {
                // Marks the change as coming from the button, so the GuideChanged handler below
                // skips syncing the button text back.
                isBtnClickGuide = true;
                // Items are matched by label text. Renaming a drop-down item needs the same change
                // here and in the GuideChanged handler below, which maps class names back to these
                // labels.
                switch (item)
                {
                    case "恢复默认":
                        // Both paths set the price guide to MA. needRefPriceGuide is only cleared
                        // here, after OnInitView set it for a CP1H price guide.
                        if (needRefPriceGuide)
                        {
                            Common.Custom.Guide.KPriceGuide = Guide.Create(typeof(MA).FullName);
                            needRefPriceGuide = false;
                        }
                        Common.Custom.Guide.KPriceGuide = Guide.Create(typeof(MA).FullName);
                        this.OnChooseGuide(Guide.Create(typeof(MACD).FullName));
                        break;
                    // These two labels do nothing in this handler.
                    case "操盘线":
                        break;
                    case "P.S.O.操盘指标":
                        break;
                    case "机构资金动向":
                        // Each of the remaining items builds a new guide from its full type name
                        // and passes it to OnChooseGuide, which checks permission and requests the
                        // guide's data.
                        this.OnChooseGuide(Guide.Create(typeof(JGZJDX).FullName));
                        break;
                    case "DDX":
                        this.OnChooseGuide(Guide.Create(typeof(DDX).FullName));
                        break;
                    case "DDY":
                        this.OnChooseGuide(Guide.Create(typeof(DDY).FullName));
                        break;
                    case "DDZ":
                        this.OnChooseGuide(Guide.Create(typeof(DDZ).FullName));
                        break;
                    case "资金对比":
                        this.OnChooseGuide(Guide.Create(typeof(DPHYGGZJDB).FullName));
                        break;
                    case "个股资金":
                        this.OnChooseGuide(Guide.Create(typeof(GGZJ).FullName));
                        break;
                    case "机构资金对比":
                        this.OnChooseGuide(Guide.Create(typeof(JGZJQRDB).FullName));
                        break;
                    case "主力单净差":
                        this.OnChooseGuide(Guide.Create(typeof(ZLDJCK).FullName));
                        break;
                    case "主力资金":
                        this.OnChooseGuide(Guide.Create(typeof(Data.ZLZJ).FullName));
                        break;
                    case "总资金净流入":
                        this.OnChooseGuide(Guide.Create(typeof(ZZJJLRK).FullName));
                        break;
                    case "资金异动":
                        this.OnChooseGuide(Guide.Create(typeof(ZJYD).FullName));
                        break;
                    default:
                        break;
                }
            });

            //指标按键专用的指标改变事件
            Common.Custom.Guide.GuideChanged += new EventHandler((sender, e) =>
            {
                // Keeps the drop-down text in step when the indicator was changed some other way
                // (keys, menu, commands). The match uses the guide's class name.
                if (isBtnClickGuide)
                {
                    // The flag is cleared by the first GuideChanged after a button pick, so only
                    // that one sync is skipped.
                    isBtnClickGuide = false;
                }
                else
                {
                    // Matches the short class name. For example, a guide of type Data.DDX gives
                    // "DDX".
                    switch (Common.Custom.Guide.KNormalGuide.GetType().Name)
                    {
                        case "PSO":
                            // PSO is shown in the button only on day or week bars. On other
                            // periods the button keeps its previous text.
                            if (Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.DayLine ||
                                Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.WeekLine)
                                DataChart.guideBtn.CurrentItem = "P.S.O.操盘指标";
                            break;
                        case "JGZJDX":
                            DataChart.guideBtn.CurrentItem = "机构资金动向";
                            break;
                        case "DDX":
                            DataChart.guideBtn.CurrentItem = "DDX";
                            break;
                        case "DDY":
                            DataChart.guideBtn.CurrentItem = "DDY";
                            break;
                        case "DDZ":
                            DataChart.guideBtn.CurrentItem = "DDZ";
                            break;
                        case "DPHYGGZJDB":
                            DataChart.guideBtn.CurrentItem = "资金对比";
                            break;
                        case "GGZJ":
                            DataChart.guideBtn.CurrentItem = "个股资金";
                            break;
                        case "JGZJQRDB":
                            DataChart.guideBtn.CurrentItem = "机构资金对比";
                            break;
                        case "ZLDJCK":
                            DataChart.guideBtn.CurrentItem = "主力单净差";
                            break;
                        case "ZLZJ":
                            DataChart.guideBtn.CurrentItem = "主力资金";
                            break;
                        case "ZZJJLRK":
                            DataChart.guideBtn.CurrentItem = "总资金净流入";
                            break;
                        case "ZJYD":
                            DataChart.guideBtn.CurrentItem = "资金异动";
                            break;
                        case "CW":
                            DataChart.guideBtn.CurrentItem = "仓位";
                            break;
                        // Any guide not listed, such as MACD, shows the default item.
                        default:
                            DataChart.guideBtn.CurrentItem = "恢复默认";
                            break;
                    }

                    // A CPX price guide forces unadjusted prices. An index instead gets BonusIndex
                    // int.MinValue, which SetRight then flips to -1.
                    if (Common.Custom.Guide.KPriceGuide.GetType().Name == "CPX")
                    {
                        // A CPX price guide overwrites the text chosen by the switch above.
                        DataChart.guideBtn.CurrentItem = "操盘线";
                        Common.Custom.QWGuideData.ClearCWData();
                        // Setting -1 before the command means OnSetRight's toggle always ends at
                        // int.MaxValue with IsPointingBonus false, whatever the index was before.
                        Common.Custom.Data.SED.CurrentKData.BonusIndex = -1;
                        Common.Custom.Data.BonusType = BonusType.Normal;
                        this.operController.ExecuteCommand("SetRight");
                    }
                    else
                    {
                        if (Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                        {
                            Common.Custom.Data.SED.CurrentKData.BonusIndex = int.MinValue;
                            Common.Custom.Data.BonusType = BonusType.Normal;
                            this.operController.ExecuteCommand("SetRight");
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Example: a Delta of -120 gives delta -1 and Next(1), one security forward. A partial
        /// notch such as 60 divides to 0, which gives Next(0).
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // One wheel notch is 120 in WinForms, so a delta of 240 moves two securities.
            // Scrolling up moves back.
            int delta = e.Delta / 120;
            if (Common.Custom.Guide.KNormalGuide.IsQuickWinGuide)
                Common.Custom.QWGuideData.ClearData();
            Common.Custom.Data.Next(-delta);
        }

        #region IViewBase Member

        /// <summary>
        /// Published globally. ChooseKLineType raises it with "MA" when a bar style other than
        /// candlestick is picked.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/KeyWizard/GuideChanged", PublicationScope.Global)]
        public event EventHandler<JEventArgs<string>> GuideChanged;

        #endregion

        #region public订阅

        /// <summary>
        /// Runs whether or not the view is enabled. It only clears the zone and redraws.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Disconnected")]
        public void OnDisconnected(object sender, EventArgs e)
        {
            DataChart.XYStatus.Zone = -1;
            DataChart.XYStatus.ZoneBegin = -1;
            DataChart.XYStatus.ZoneEnd = -1;
            DataChart.Draw();
        }

        #endregion

        #region 服务注入

        /// <summary>
        /// Setter-only properties that the container fills through their attributes. The fields
        /// they set are used throughout the view, so they must be filled before the first event
        /// arrives.
        /// </summary>
        [ServiceDependency]
        public RemotingService RemotingService { set { remoting = value; } }

        [ServiceDependency]
        public IStockQuote StockQuoteService { set { stockQuote = value; } }

        [ServiceDependency]
        public IQuickWin QWService { set { quickWin = value; } }

        [CreateNew]
        public TechAnalysisController TechAnalysisController { set { techAnalysisController = value; } }

        [CreateNew]
        public ViewController ViewController { set { viewController = value; } }

        [CreateNew]
        public LinkController LinkController { set { linkController = value; } }

        [CreateNew]
        public OperController OperController { set { operController = value; } }

        #endregion
        //补K线数据的偏移值
        private int OFFSET
        {
            // Example: day bars (kLineType 1) give -240, and any other type gives -5. It is passed
            // as the last argument of RequestKLineData when history is topped up from a date.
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

        #region 公共参数区

        /// <summary>
        /// 目标参数
        /// </summary>
        [TargetParameter("指标名称")]
        public string GuideName
        {
            get
            {
                // Returns the short class name of the stored guide, for example "MACD".
                return guide.GetType().Name;
            }
            // Null is ignored. Any other value is a class name inside BRITEZA.XTrend.Data, for
            // example "MACD" becomes BRITEZA.XTrend.Data.MACD.
            set
            {
                // The setter also replaces KNormalGuide, so the chart's indicator pane changes as
                // soon as the value is set.
                if (null != value)
                {
                    guide = Guide.Create(string.Format("{0}{1}", "BRITEZA.XTrend.Data.", value));
                    Common.Custom.Guide.KNormalGuide = guide;
                }
            }
        }

        #endregion

        #region 活动目标事件

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/HasActiveObject")]
        public void OnHasActiveObject(object sender, JEventArgs<bool> e)
        {
            if (!this.Enabled) return;

            // Reports whether the cross-hair is active, so other parts know this view is holding
            // the keys.
            e.Data = this.DataChart.XYStatus.Vernier;
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Affect decides whether the target is this view. Only then is the old fund-flow data
            // cleared, the index bar requested and the starting kind recorded.
            if (e.Data.Affect(this))
            {
                Common.Custom.QWGuideData.ClearData();

                if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSHA)
                {
                    // securtyExchange is whatever the last OnRequest stored, which is still 0
                    // before the first load.
                    stockQuote.RequestKLineData(securtyExchange, "000001", kLineType, 1,
                        Common.Custom.Data.SED.MarketOverview.OrigDate, Common.Custom.Data.SED.MarketOverview.OrigDate);
                }
                else if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSZA)
                {
                    stockQuote.RequestKLineData(securtyExchange, "399001", kLineType, 1,
                        Common.Custom.Data.SED.MarketOverview.OrigDate, Common.Custom.Data.SED.MarketOverview.OrigDate);
                }

                // Records the starting kind, so the first security change can tell whether the
                // drop-down items must be rebuilt.
                isIndexData = Common.Custom.Data.SED.CurrentStaticInfo.IsIndex;

                //设置是否需要切换到操盘线是变更指标
                needRefPriceGuide = Common.Custom.Guide.KPriceGuide.GetType().Name == "CP1H";
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/CloseView")]
        public void OnCloseView(object sender, JEventArgs<object> e)
        {
            // Only the view being closed clears the CPX list and hides strips "X" and "Y". Strip
            // "Z" is left as it is.
            if (e.Data.Equals(this))
            {
                AdvCPX.ClearList();
                viewController.LoadToolStrip("X", false);
                viewController.LoadToolStrip("Y", false);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/ShowApsGuide")]
        public void ShowApsGuide(object sender, EventArgs e)
        {
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // The log line and the drop-down reset run before the target check, so they happen on
            // every entry event, including those for other views.
            Common.Custom.WriteConsol(ConsoleColor.Green, "进入K线");
            DataChart.guideBtn.ResetButtonItems();

            if (e.Data.Affect(this))
            {
                Common.Custom.QWGuideData.ClearData();
                Common.Custom.QWGuideData.ClearCWData();
                cwhasdraw = false;
                // Setting kLineType to 0 makes the comparison in OnRequest fail, which forces a
                // full history reload on entry.
                kLineType = 0;
                OnRequest(null, new JEventArgs<object>(this));

                // This comes after OnRequest, so securtyExchange and kLineType already hold the
                // current selection instead of the 0 set above.
                if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSHA)
                {
                    stockQuote.RequestKLineData(securtyExchange, "000001", kLineType, 1,
                        Common.Custom.Data.SED.MarketOverview.OrigDate, Common.Custom.Data.SED.MarketOverview.OrigDate);
                }
                else if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSZA)
                {
                    stockQuote.RequestKLineData(securtyExchange, "399001", kLineType, 1,
                        Common.Custom.Data.SED.MarketOverview.OrigDate, Common.Custom.Data.SED.MarketOverview.OrigDate);
                }

                // Same quick-win check as on a security change, but without the Visible test.
                if (Common.Custom.Guide.KNormalGuide.IsQuickWinGuide)
                {
                    if (IsShowGuid())
                    {
                        this.OnChooseGuide(Common.Custom.Guide.KNormalGuide);
                    }
                    else
                    {
                        // Here MA2 is created with Guide.Create, not loaded through xmlGuideLoad
                        // as it is on a security change.
                        Common.Custom.Guide.KVolumnGuide = Guide.Create(typeof(MA2).FullName);
                        Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);
                    }
                }

                // Only shows strips. Hiding the strip for the other kind is done by the
                // security-change handler and OnCloseView.
                viewController.LoadToolStrip(Common.Custom.Data.SED.CurrentStaticInfo.IsIndex ? "X" : "Y", true);

                if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                    viewController.LoadToolStrip("Z", true);
            }

            // Focus goes to the chart so that its key handlers receive the keys.
            DataChart.Focus();
        }

        #endregion

        /// <summary>
        /// 处理K线数据包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/KLINE_DATA_RESPONSE")]
        public void OnKLineDataResponse(object sender, ResponseEventArgs<KLineData, KLineDataResponseTag> e)
        {
            if (!this.Enabled)
            {
                return;
            }

            // Unusable replies and empty replies are dropped, so e.Data[0] and the last item below
            // always exist.
            if (e.Usable)
            {
                if (e.Data.Count <= 0)
                {
                    return;
                }

                // begDate is one less than the first received date only for mode 2 replies.
                // Example: a first TradeDate of 500 gives 499. Other modes give 0, which skips the
                // fill-in steps below.
                int begDate = e.Tag.Mode == 2 ? e.Data[0].TradeDate - 1 : 0;
                // The newest received bar. It decides whether the view jumps to a new day and
                // whether it follows the last bar.
                KLineDataItem currentItem = e.Data[e.Data.Count - 1];

                // Reply types 3 and 4 are the bulk forms of period types 1 and 2, so they are
                // mapped back before comparing with kLineType.
                byte periodsType = e.Tag.KLineType == 3 ? (byte)1 : e.Tag.KLineType;
                // Example: tag type 3 gives 1, tag type 4 gives 2, and tag types 1 and 2 stay as
                // they are.
                periodsType = e.Tag.KLineType == 4 ? (byte)2 : periodsType;

                #region
                // Three cases follow. The first is a reply for the main security at the chart's
                // period. The second is a reply at that period for 000001 on Const.ExchangeOfSHA
                // or 399001 on Const.ExchangeOfSZA. The third covers everything else, which means
                // overlays or replies for a security no longer shown.
                if (Common.Custom.Data.SecurityExchange == e.Data.SecurityExchange
                    && Common.Custom.Data.SecurityID == e.Data.SecurityID
                    && this.kLineType == periodsType)
                {
                    // Remembers the last visible bar and the cursor bar before merging, so the
                    // view can stay where it was.
                    KLineDataItem begItem = Common.Custom.Data.SED.CurrentKData.KLineData[DataChart.XYStatus.End];
                    // Both items come from the series as shown before the merge. End and Current
                    // are window positions in it, and ResetXYStatus later uses these items to find
                    // the same bars again.
                    KLineDataItem currItem = Common.Custom.Data.SED.CurrentKData.KLineData[DataChart.XYStatus.Current];
                    // kd is the cached series for this period. The received bars are added to the
                    // series returned here, and that series is the shared data.
                    KLineData kd = Common.Custom.Data.SED.CurrentKData.GetKLineData(periodsType);

                    // kdCount is taken before the merge, so it tells whether the cache was empty
                    // when the reply arrived.
                    int kdCount = kd.Count;
                    KLineDataItem kdLastItem = kd[kd.Count - 1];

                    // A bar newer than the cached last one means a new trading day, so the view
                    // jumps to it.
                    if (currentItem.TradeDate > kdLastItem.TradeDate)
                    {
                        begItem = currentItem;
                        currItem = currentItem;
                    }

                    foreach (KLineDataItem item in e.Data.Items)
                    {
                        KLineDataItem daItem = new KLineDataItem();
                        daItem = item;
                        kd.Add(daItem);
                    }

                    // Received bars are appended and then sorted. Sort order is what puts them in
                    // sequence, so do not drop the Sort call.
                    kd.Sort();

                    // Unless the user chose unadjusted (IsPointingBonus), the merged bars are set
                    // back to int.MaxValue, the adjusted state.
                    if (!Common.Custom.Data.IsPointingBonus)
                    {
                        Common.Custom.Data.SED.CurrentKData.BonusIndex = int.MaxValue;
                        Common.Custom.Data.IsPointingBonus = false;
                    }

                    // Rebuilds the period view of the merged bars for the chart's current period.
                    Common.Custom.Data.SED.CurrentKData.InitPeriodsKLineData(DataChart.Period);

                    // Mode 1 is the today's-bar request that OnRequest sends with the market date
                    // as both start and end. The bulk loads use mode 2.
                    if (e.Tag.Mode == 1)
                    {
                        // Day bars are written to disk when a mode 1 reply holds more than one
                        // bar, or when a single bar arrives and the cache still ends before the
                        // market date.
                        if (e.Data.Count > 1)
                        {
                            if (periodsType == 1)
                            {
                                SaveDayKline(kd, periodsType);
                            }
                        }
                        else
                        {
                            // Example: with market date 200 and a last cached bar of 199, the file
                            // is saved. When the last cached bar is 200, nothing is saved.
                            if (Common.Custom.Data.SED.MarketOverview.OrigDate > kd[kd.Count - 1].TradeDate)
                            {
                                if (periodsType == 1)
                                {
                                    SaveDayKline(kd, periodsType);
                                }
                            }
                        }

                        // The view follows the newest bar only when the window shows the last bar
                        // and that bar actually changed (date, time or quantity).
                        if (DataChart.XYStatus.Count == DataChart.XYStatus.End + 1
                            && (currentItem.TradeDate != kdLastItem.TradeDate
                            || currentItem.TradeTime != kdLastItem.TradeTime
                            || currentItem.TradeQty != kdLastItem.TradeQty))
                        {
                            DataChart.ResetXYStatus(begItem, currItem);
                            DataChart.Draw();
                            AdvCPX.ClearList();
                        }
                        else DataChart.Draw();
                    }
                    else
                    {
                        // History replies always restore the remembered window. Only the first two
                        // replies after a reload draw here; later ones rely on the draw at the end
                        // of this branch.
                        DataChart.ResetXYStatus(begItem, currItem);

                        if (reDrawFlag < 2)
                        {
                            DataChart.Draw();
                            reDrawFlag++;
                        }

                        // Fill-in runs only for mode 2 replies whose first bar has a date above 1.
                        if (begDate > 0)
                        {
                            if (e.Tag.KLineType == 3)
                            {
                                // An empty cache before this reply asks for the full series, and
                                // more than one cached bar means the merge is saved. With exactly
                                // one cached bar, neither step runs.
                                if (kdCount == 0)
                                {
                                    stockQuote.RequestKLineData2(e.Data.SecurityExchange, e.Data.SecurityID, 3, 2, 0, -1);
                                }
                                if (kdCount > 1)
                                {
                                    SaveDayKline(kd, periodsType);
                                }
                            }
                            else if (e.Tag.KLineType == 1)
                            {
                                SaveDayKline(kd, periodsType);
                            }
                            else
                            {
                                // For period type 2, the fill stops once 1440 bars are cached.
                                if ((periodsType == 2) && (kd.Count >= 1440))
                                {
                                    return;
                                }

                                if (kdCount == 0)
                                {
                                    // Example: a reply that brings the cache to 1440 bars returns
                                    // before this point, which also skips the draw at the end of
                                    // the branch.
                                    stockQuote.RequestKLineData2(e.Data.SecurityExchange, e.Data.SecurityID, 4, 2, 0, -1 * 1440);
                                }
                            }
                        }
                        DataChart.Draw();
                    }
                }
                #endregion
                else if (this.kLineType == periodsType
                    && ((e.Data.SecurityExchange == Const.ExchangeOfSHA && e.Data.SecurityID == "000001")
                    || (e.Data.SecurityExchange == Const.ExchangeOfSZA && e.Data.SecurityID == "399001")))
                {
                    // Same merge as above, but into the per-exchange cache for the index. The
                    // window positions still come from the main chart.
                    KLineDataItem begItem = Common.Custom.Data[e.Data.SecurityExchange].KDataList[e.Data.SecurityExchange, e.Data.SecurityID].KLineData[DataChart.XYStatus.End];
                    KLineDataItem currItem = Common.Custom.Data[e.Data.SecurityExchange].KDataList[e.Data.SecurityExchange, e.Data.SecurityID].KLineData[DataChart.XYStatus.Current];

                    KLineData kd = Common.Custom.Data[e.Data.SecurityExchange].KDataList[e.Data.SecurityExchange, e.Data.SecurityID].GetKLineData(periodsType);

                    // When the index cache has no series for this period, the series is read from
                    // the local file instead.
                    if (kd == null)
                    {
                        kd = KLineDataManager.ReadKLineData(new SecurityData(e.Data.SecurityExchange,
                           e.Data.SecurityID), kLineType);
                    }

                    int kdCount = kd.Count;
                    KLineDataItem kdLastItem = kd[kd.Count - 1];

                    foreach (KLineDataItem item in e.Data.Items)
                    {
                        KLineDataItem daItem = new KLineDataItem();
                        daItem = item;
                        kd.Add(daItem);
                    }

                    kd.Sort();

                    // Rebuilt for the chart's current period, as for the main security.
                    Common.Custom.Data[e.Data.SecurityExchange].KDataList[e.Data.SecurityExchange, e.Data.SecurityID].InitPeriodsKLineData(DataChart.Period);
                    // Unlike the main branch, mode 1 here only saves and never redraws.
                    if (e.Tag.Mode == 1)
                    {
                        if (e.Data.Count > 1)
                        {
                            if (periodsType == 1)
                            {
                                SaveDayKline(kd, periodsType);
                            }
                        }
                        else
                        {
                            // For the index, the save is tested against the first cached bar, not
                            // the last one as in the other branches.
                            if (Common.Custom.Data.SED.MarketOverview.OrigDate != kd[0].TradeDate)
                            {
                                if (periodsType == 1)
                                {
                                    SaveDayKline(kd, periodsType);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (begDate > 0)
                        {
                            if (e.Tag.KLineType == 3)
                            {
                                SaveDayKline(kd, periodsType);
                            }
                            else if (e.Tag.KLineType == 1)
                            {
                                // Tag type 1 replies chain another request that passes begDate and
                                // OFFSET, then save the merged series.
                                stockQuote.RequestKLineData(e.Data.SecurityExchange, e.Data.SecurityID,
                                    e.Tag.KLineType, 2, begDate, OFFSET);

                                SaveDayKline(kd, periodsType);
                            }
                            else
                            {
                                if ((periodsType == 2) && (kd.Count >= 1440))
                                {
                                    return;
                                }

                                if (kdCount == 0)
                                {
                                    stockQuote.RequestKLineData2(e.Data.SecurityExchange, e.Data.SecurityID,
                                        4, 2, 0, -1 * 1440);
                                }
                            }
                        }
                        DataChart.Draw();
                    }

                }
                else
                {
                    // Overlay securities are cached like the main one. A reply for a security that
                    // is no longer overlaid drops its bulk (type > 2) series.
                    if (Common.Custom.SecurityPlugs.Exists(sd => sd.SecurityExchange == e.Data.SecurityExchange
                        && sd.SecurityID == e.Data.SecurityID))
                    {
                        // Only replies at the chart's period are merged. Others skip the merge but
                        // still reach the draw at the end.
                        if (this.kLineType == periodsType)
                        {
                            // The overlay's KData is added to the exchange's list only once. The
                            // lookup after it returns the stored entry either way.
                            KData da = new KData(Common.Custom.Data);
                            da.SecurityExchange = e.Data.SecurityExchange;
                            da.SecurityID = e.Data.SecurityID;
                            if (!Common.Custom.Data[e.Data.SecurityExchange].KDataList.Exist(da))
                            {
                                Common.Custom.Data[e.Data.SecurityExchange].KDataList.Add(da);
                            }

                            da = Common.Custom.Data[e.Data.SecurityExchange].KDataList[e.Data.SecurityExchange, e.Data.SecurityID];

                            KLineData kd = da.GetKLineData(periodsType);
                            int kdCount = kd.Count;
                            KLineDataItem kdLastItem = kd[kd.Count - 1];

                            foreach (KLineDataItem item in e.Data.Items)
                            {
                                KLineDataItem daItem = new KLineDataItem();
                                daItem = item;
                                kd.Add(daItem);
                            }

                            kd.Sort();

                            if (!Common.Custom.Data.IsPointingBonus)
                            {
                                da.BonusIndex = int.MaxValue;
                                Common.Custom.Data.IsPointingBonus = false;
                            }

                            da.InitPeriodsKLineData(DataChart.Period);

                            // Mode 1 saves as in the main branch, then draws and returns, so the
                            // history steps below run only for other modes.
                            if (e.Tag.Mode == 1)
                            {
                                if (e.Data.Count > 1)
                                {
                                    if (periodsType == 1)
                                    {
                                        SaveDayKline(kd, periodsType);
                                    }
                                }
                                else
                                {
                                    if (Common.Custom.Data.SED.MarketOverview.OrigDate > kd[kd.Count - 1].TradeDate)
                                    {
                                        if (periodsType == 1)
                                        {
                                            SaveDayKline(kd, periodsType);
                                        }
                                    }
                                }

                                DataChart.Draw();
                                return;
                            }

                            if (begDate > 0)
                            {
                                // Compares begDate with the dates at the main chart's End and
                                // Begin positions. Note that currItem here is taken from Begin,
                                // not Current.
                                KLineDataItem begItem = Common.Custom.Data.SED.CurrentKData.KLineData[DataChart.XYStatus.End];
                                KLineDataItem currItem = Common.Custom.Data.SED.CurrentKData.KLineData[DataChart.XYStatus.Begin];

                                // Example: with window dates 300 to 360, a begDate of 330 draws
                                // now and a begDate of 400 does not.
                                if ((begDate >= currItem.TradeDate) && (begDate <= begItem.TradeDate))
                                {
                                    DataChart.Draw();
                                }

                                if (e.Tag.KLineType == 3)
                                {
                                    if (kdCount == 0)
                                    {
                                        stockQuote.RequestKLineData2(e.Data.SecurityExchange, e.Data.SecurityID, 3, 2, 0, -1);
                                    }
                                    // Here any cached bar (kdCount above 0) leads to a save, where
                                    // the main branch needs more than one.
                                    if (kdCount > 0)
                                    {
                                        SaveDayKline(kd, periodsType);
                                    }
                                }
                                else if (e.Tag.KLineType == 1)
                                {
                                    stockQuote.RequestKLineData(e.Data.SecurityExchange, e.Data.SecurityID,
                                    e.Tag.KLineType, 2, begDate, OFFSET);

                                    SaveDayKline(kd, periodsType);
                                }
                                else
                                {
                                    if ((periodsType == 2) && (kd.Count >= 1440))
                                    {
                                        return;
                                    }

                                    if (kdCount == 0)
                                    {
                                        stockQuote.RequestKLineData2(e.Data.SecurityExchange, e.Data.SecurityID, 4, 2, 0, -1 * 1440);
                                    }
                                }
                            }
                            DataChart.Draw();
                        }
                        // Overlay replies draw here whether or not they were merged, so a merged
                        // reply draws twice.
                        DataChart.Draw();
                    }
                    else
                    {
                        // Only bulk replies (tag type above 2) remove the cached series. A
                        // today's-bar reply for a security that is no longer overlaid is ignored.
                        if (e.Tag.KLineType > 2)
                        {
                            KData da = Common.Custom.Data[e.Data.SecurityExchange].KDataList[e.Data.SecurityExchange, e.Data.SecurityID];
                            if (da.GetKLineData(periodsType) != null)
                            {
                                da.RemoveKLineData(periodsType);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the series to disk without today's bar, which may still change. The bar is taken
        /// out for the save and put back on the end.
        /// </summary>
        private void SaveDayKline(KLineData kd, byte klineType)
        {
            // Example: with market date 200 and a last bar of 200, the bar is removed, the rest is
            // saved, and the bar is added back at the end, so kd keeps its count and order.
            KLineDataItem kdi = kd.Items[kd.Count - 1];

            if (kdi.TradeDate == Custom.Data.SED.MarketOverview.OrigDate)
            {
                kd.Remove(kdi);
                KLineDataManager.SaveKLineData(kd, klineType);
                kd.Add(kdi);
            }
            else
            {
                KLineDataManager.SaveKLineData(kd, klineType);
            }
        }

        /// <summary>
        /// Handles only requests aimed at this view. If the security or period changed, it reloads
        /// history, from local files for day bars and from the server otherwise. If not, it
        /// refreshes the overlays. It then always asks for today's bar for the main and overlay
        /// securities.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // The request is handled only when its payload is this view.
            if (this.Equals(e.Data))
            {
                int originDate = Common.Custom.Data.SED.MarketOverview.OrigDate;

                // Types other than 1 always go to the server. Type 1 (day bars) starts from the
                // local file.
                if (Common.Custom.Data.SED.CurrentKData.KLineType != 1)
                {
                    // Example: the same security with the period changed from 1 to 2 makes the
                    // test true and reloads. The same security and period only refresh the
                    // overlays.
                    if (!this.securtyExchange.Equals(Common.Custom.Data.SecurityExchange) || !this.securityID.Equals(Common.Custom.Data.SecurityID) || !this.kLineType.Equals(Common.Custom.Data.SED.CurrentKData.KLineType))
                    {
                        this.securtyExchange = Common.Custom.Data.SecurityExchange;
                        this.securityID = Common.Custom.Data.SecurityID;
                        this.kLineType = Common.Custom.Data.SED.CurrentKData.KLineType;
                        // A reload resets reDrawFlag, which lets the reply handler force its two
                        // draws again.
                        reDrawFlag = 0;
                        KLineData readKd = Common.Custom.Data.SED.CurrentKData.GetKLineData(kLineType);
                        // The server is asked only when fewer than two bars are cached for this
                        // period. Otherwise no request is sent.
                        if (readKd == null || readKd.Count < 2)
                            stockQuote.RequestKLineData2(this.securtyExchange, this.securityID, 4, 2, 0, -1 * 240);
                    }
                    else
                    {
                        RequestPlugsData();
                    }
                }
                else
                {
                    if (!this.securtyExchange.Equals(Common.Custom.Data.SecurityExchange) || !this.securityID.Equals(Common.Custom.Data.SecurityID) || !this.kLineType.Equals(Common.Custom.Data.SED.CurrentKData.KLineType))
                    {
                        this.securtyExchange = Common.Custom.Data.SecurityExchange;
                        this.securityID = Common.Custom.Data.SecurityID;
                        this.kLineType = Common.Custom.Data.SED.CurrentKData.KLineType;
                        reDrawFlag = 0;

                        // Day bars are read from this security's local file first.
                        KLineData kd = KLineDataManager.ReadKLineData(new SecurityData(this.securtyExchange, this.securityID), kLineType);

                        if (kd != null)
                        {
                            int kdCount = kd.Count;

                            // The file's bars replace the cached day series, and the window is
                            // reset using two new blank items.
                            Common.Custom.Data.SED.CurrentKData.GetKLineData(kLineType).ResetItems(kd.Items);
                            DataChart.ResetXYStatus(new KLineDataItem(), new KLineDataItem());
                            // An empty file falls back to a new blank item, whose date then
                            // decides the top-up request below.
                            KLineDataItem kdItem = kd.Count > 0 ? kd.Items[kd.Count - 1] : new KLineDataItem();
                            int kdReqDate = kdItem.TradeDate;

                            // The local file is topped up from its stored count when it ends
                            // before the market date or holds fewer than 2 bars.
                            if ((kdReqDate < originDate) || (kd.Count < 2))
                                stockQuote.RequestKLineData2(this.securtyExchange, this.securityID, 3, 2, kd.Count, 1);
                        }
                        else
                        {
                            // With no file, the server is asked with -120 as the count argument.
                            stockQuote.RequestKLineData2(this.securtyExchange, this.securityID, 3, 2, 0, -1 * 120);
                        }

                        DataChart.Draw();
                    }
                    else
                    {
                        RequestPlugsData();
                    }
                }

                // Replies to this request arrive in OnKLineDataResponse as mode 1 and go through
                // its today's-bar path.
                stockQuote.RequestKLineData(this.securtyExchange, this.securityID, this.kLineType, 1,
                        originDate, originDate);


                // Each overlay gets the same today's-bar request at the chart's period.
                foreach (SecurityData sd in Common.Custom.SecurityPlugs)
                {
                    stockQuote.RequestKLineData(sd.SecurityExchange, sd.SecurityID, this.kLineType, 1,
                       originDate, originDate);
                }

                // Quick-win data is requested only for the two market indexes or instrument types
                // No2, No13 and No21.
                if (Common.Custom.Data.SED.CurrentStaticInfo.IsIndex
                    ? (Common.Custom.Data.SecurityID == "000001" || Common.Custom.Data.SecurityID == "399001")
                    : (Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No2
                    || Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No13
                    || Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No21))
                {
                    techAnalysisController.RequestQW();
                }

                // Loads the exchange's own index for the market-index overlay, but only when that
                // cache is still empty.
                if (Common.Custom.Data[Const.ExchangeOfSHA].KDataList[Const.ExchangeOfSHA, "000001"].KLineData.Count == 0 && Common.Custom.Data.SecurityExchange == Const.ExchangeOfSHA)
                {
                    KLineData kd = Common.Custom.Data.SED.KDataList[Const.ExchangeOfSHA, "000001"].KLineData;
                    if (kd == null)
                    {
                        kd = KLineDataManager.ReadKLineData(new SecurityData(Const.ExchangeOfSHA, "000001"), kLineType);
                    }

                    // The server is asked only when no series is found or it holds fewer than two
                    // bars. Day type uses tag 3 for the full series; other types use tag 4 with
                    // 1440.
                    if (kd == null || (kd != null && kd.Count < 2))
                    {
                        if (kLineType == 1)
                        {
                            stockQuote.RequestKLineData2(Const.ExchangeOfSHA, "000001", 3, 2, 0, -1);
                        }
                        else
                        {
                            stockQuote.RequestKLineData2(Const.ExchangeOfSHA, "000001", 4, 2, 0, -1 * 1440);
                        }
                    }
                }

                if (Common.Custom.Data[Const.ExchangeOfSZA].KDataList[Const.ExchangeOfSZA, "399001"].KLineData.Count == 0 && Common.Custom.Data.SecurityExchange == Const.ExchangeOfSZA)
                {
                    KLineData kd = Common.Custom.Data.SED.KDataList[Const.ExchangeOfSZA, "399001"].KLineData;
                    if (kd == null)
                        kd = KLineDataManager.ReadKLineData(new SecurityData(Const.ExchangeOfSZA, "399001"), kLineType);

                    if (kd == null || (kd != null && kd.Count < 2))
                    {
                        if (kLineType == 1)
                        {
                            stockQuote.RequestKLineData2(Const.ExchangeOfSZA, "399001", 3, 2, 0, -1);
                        }
                        else
                        {
                            stockQuote.RequestKLineData2(Const.ExchangeOfSZA, "399001", 4, 2, 0, -1 * 1440);
                        }
                    }
                }
                // Draws once at the end, whatever was requested. Replies draw again as they
                // arrive.
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuoteView/RequestPlugsData")]
        public void OnRequestPlugsData(object sender, EventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }

            RequestPlugsData();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuoteView/Refresh")]
        public void OnRefresh(object sender, EventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }

            // OnRequest already draws, so a refresh draws once more here.
            OnRequest(null, new JEventArgs<object>(this));
            DataChart.Draw();
        }

        /// <summary>
        /// Loads each overlay. Day bars come from the local file, and the server then fills in from
        /// the file's count. A security already cached is skipped. Other periods always ask the
        /// server.
        /// </summary>
        private void RequestPlugsData()
        {
            int originDate = Common.Custom.Data.SED.MarketOverview.OrigDate;

            foreach (SecurityData sd in Common.Custom.SecurityPlugs)
            {
                KLineData kd = null;
                // Example: a day-type overlay whose file has 300 bars is loaded, then topped up
                // from count 300. A file with a single bar falls to the else branch and asks for
                // the full series.
                if (kLineType == 1)
                {
                    KData da = new KData(Common.Custom.Data);
                    da.SecurityExchange = sd.SecurityExchange;
                    da.SecurityID = sd.SecurityID;
                    if (!Common.Custom.Data[da.SecurityExchange].KDataList.Exist(da))
                    {
                        kd = KLineDataManager.ReadKLineData(sd, kLineType);
                    }
                    else
                    {
                        continue;
                    }

                }

                if (kd != null && kd.Count > 1)
                {
                    KData da = new KData(Common.Custom.Data);
                    da.SecurityExchange = sd.SecurityExchange;
                    da.SecurityID = sd.SecurityID;
                    if (!Common.Custom.Data[sd.SecurityExchange].KDataList.Exist(da))
                    {
                        Common.Custom.Data[sd.SecurityExchange].KDataList.Add(da);
                    }

                    // The file's bars replace whatever that overlay's series held for this period.
                    Common.Custom.Data[sd.SecurityExchange].KDataList[sd].GetKLineData(kLineType).ResetItems(kd.Items);

                    if (kLineType == 1)
                    {
                        stockQuote.RequestKLineData2(sd.SecurityExchange, sd.SecurityID, 3, 2, kd.Count, -1);
                    }
                    else
                    {
                        stockQuote.RequestKLineData2(sd.SecurityExchange, sd.SecurityID, 4, 2, kd.Count, -1);
                    }

                    // Drawn once for each overlay, so three overlays give three draws.
                    DataChart.Draw();
                }
                else
                {
                    if (kLineType == 1)
                    {
                        stockQuote.RequestKLineData2(sd.SecurityExchange, sd.SecurityID, 3, 2, 0, -1);
                    }
                    else
                    {
                        stockQuote.RequestKLineData2(sd.SecurityExchange, sd.SecurityID, 4, 2, 0, -1440);
                    }
                    DataChart.Draw();
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLinePeriodsChanged")]
        public void OnKLinePeriodsChanged(object sender, JEventArgs<KLineDatePeriods> e)
        {
            if (!this.Enabled)
            {
                return;
            }
            // Choosing the period that is already shown does nothing.
            if (DataChart.Period == e.Data)
            {
                return;
            }

            // Leaving day bars drops any quick-win indicator, since IsShowGuid allows those only
            // on day bars.
            if (e.Data != KLineDatePeriods.DayLine)
                if (Common.Custom.Guide.KNormalGuide.IsQuickWinGuide)
                    Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);

            // After a period change the bars are unadjusted: -1 with IsPointingBonus true, so the
            // reply merges do not switch them back to int.MaxValue.
            Common.Custom.Data.SED.CurrentKData.BonusIndex = -1;
            Common.Custom.Data.IsPointingBonus = true;
            // The chart period is set before OnRequest, so the reply merges rebuild the bars for
            // the new period.
            DataChart.Period = e.Data;
            DataChart.Draw();
            OnRequest(null, new JEventArgs<object>(this));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLinePeriodsChanging")]
        public void OnKLinePeriodsChanging(object sender, EventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }

            // Cycles to the next period. (p % 9) + 1 wraps, so 9 becomes 1, assuming nine periods
            // numbered from 1.
            int period = (int)DataChart.Period;

            techAnalysisController.ChangeKLinePeriods((KLineDatePeriods)(period % 9 + 1));
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineGuideChanged")]
        public void OnKLineGuideChanged(object sender, JEventArgs<Guide> e)
        {
            if (!this.Enabled)
                return;

            Guide gd = e.Data;
            if (gd != null)
            {
                // When quick-win guides are allowed, OnChooseGuide runs AlternateGuide again, so
                // in that case it runs twice.
                AlternateGuide(gd.GetType().Name);

                this.OnChooseGuide(gd);
                DataChart.Draw();
            }
            else
                DataChart.Draw();
        }

        [CommandHandler("SetRight")]
        public void OnSetRight(object sender, EventArgs e)
        {
            // Toggles adjustment: -1 means unadjusted, int.MaxValue means adjusted.
            // IsPointingBonus records that the user chose unadjusted.
            if (Common.Custom.Data.SED.CurrentKData.BonusIndex == -1)
            {
                Common.Custom.Data.SED.CurrentKData.BonusIndex = int.MaxValue;
                Common.Custom.Data.IsPointingBonus = false;
            }
            else
            {
                Common.Custom.Data.SED.CurrentKData.BonusIndex = -1;
                Common.Custom.Data.IsPointingBonus = true;
            }

            // Rebuilds the bars for the chart's period so the new index takes effect before the
            // draw.
            Common.Custom.Data.SED.CurrentKData.InitPeriodsKLineData(DataChart.Period);
            DataChart.Draw();
        }

        /// <summary>
        /// The three LineType commands only set the bar style and redraw. Unlike ChooseKLineType,
        /// they never publish GuideChanged.
        /// </summary>
        [CommandHandler("LineType1")]
        public void OnKLineTypeCandletick(object sender, EventArgs e)
        {
            DataChart.KLineType = KLineType.Candlestick;
            DataChart.Draw();
        }

        [CommandHandler("LineType2")]
        public void OnKLineTypeAmerica(object sender, EventArgs e)
        {
            DataChart.KLineType = KLineType.America;
            DataChart.Draw();
        }

        [CommandHandler("LineType3")]
        public void OnKLineTypeTrend(object sender, EventArgs e)
        {
            DataChart.KLineType = KLineType.Trend;
            DataChart.Draw();
        }

        [CommandHandler("DayK")]
        public void OnDayK(object sender, EventArgs e)
        {
            // Day bars keep a quick-win guide, so only the week and month commands reset it to
            // MACD first.
            techAnalysisController.ChangeKLinePeriods(KLineDatePeriods.DayLine);
        }

        [CommandHandler("WeekK")]
        public void OnWeekK(object sender, EventArgs e)
        {
            if (Common.Custom.Guide.KNormalGuide.IsQuickWinGuide)
                Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);

            techAnalysisController.ChangeKLinePeriods(KLineDatePeriods.WeekLine);
        }

        [CommandHandler("MonthK")]
        public void OnMonthK(object sender, EventArgs e)
        {
            if (Common.Custom.Guide.KNormalGuide.IsQuickWinGuide)
                Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);

            techAnalysisController.ChangeKLinePeriods(KLineDatePeriods.MonthLine);
        }

        #region  右键菜单

        /// <summary>
        /// Builds the right-click menu from scratch on each call, so check marks always reflect the
        /// current state.
        /// </summary>
        public void PopUp(int x, int y)
        {
            #region 大盘叠加菜单

            // The menu is assembled top to bottom in the order of the regions below, and some
            // regions appear only for stocks.
            ContextMenuStrip context = new ContextMenuStrip();

            // The index overlay is offered only when the current security is a stock.
            if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                ToolStripMenuItem plugs = new ToolStripMenuItem("大盘叠加", null, new EventHandler((object sender, EventArgs e) =>
                {
                    bool add = false;
                    // add is true when this exchange's index is already overlaid, so a click
                    // removes it; otherwise a click adds it. Exchanges other than SHA and SZA
                    // leave add false, and the add switch then does nothing for them.
                    switch (Common.Custom.Data.SecurityExchange)
                    {
                        case Const.ExchangeOfSHA:
                            add = Common.Custom.SecurityPlugs.Exists(sd => sd.SecurityExchange.Equals(Const.ExchangeOfSHA) && sd.SecurityID.Equals("000001"));
                            break;
                        case Const.ExchangeOfSZA:
                            add = Common.Custom.SecurityPlugs.Exists(sd => sd.SecurityExchange.Equals(Const.ExchangeOfSZA) && sd.SecurityID.Equals("399001"));
                            break;
                        default:
                            break;
                    }

                    if (!add)
                    {
                        // At most 6 overlaid securities are allowed.
                        if (Common.Custom.SecurityPlugs.Count == 6)
                            MessageBox.Show("叠加股票数已达上限，不能继续叠加！", "K线叠加", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                        {
                            switch (Common.Custom.Data.SecurityExchange)
                            {
                                case Const.ExchangeOfSHA:
                                    Common.Custom.SecurityPlugs.Add(new SecurityData(Const.ExchangeOfSHA, "000001"));
                                    // Day type asks for the full series with tag 3. Other types
                                    // request from the market date with OFFSET, which is -5 for
                                    // them.
                                    if (kLineType == 1)
                                    {
                                        stockQuote.RequestKLineData2(Const.ExchangeOfSHA, "000001", 3, 2, 0, -1);
                                    }
                                    else
                                    {
                                        stockQuote.RequestKLineData(Const.ExchangeOfSHA, "000001", kLineType, 2, Custom.Data.SED.MarketOverview.OrigDate, OFFSET);
                                    }
                                    break;
                                case Const.ExchangeOfSZA:
                                    Common.Custom.SecurityPlugs.Add(new SecurityData(Const.ExchangeOfSZA, "399001"));
                                    if (kLineType == 1)
                                    {
                                        stockQuote.RequestKLineData2(Const.ExchangeOfSZA, "399001", 3, 2, 0, -1);
                                    }
                                    else
                                    {
                                        stockQuote.RequestKLineData(Const.ExchangeOfSZA, "399001", kLineType, 2, Custom.Data.SED.MarketOverview.OrigDate, OFFSET);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        switch (Common.Custom.Data.SecurityExchange)
                        {
                            case Const.ExchangeOfSHA:
                                Common.Custom.SecurityPlugs.RemoveAll(sd => sd.SecurityExchange.Equals(Const.ExchangeOfSHA) && sd.SecurityID.Equals("000001"));
                                break;
                            case Const.ExchangeOfSZA:
                                Common.Custom.SecurityPlugs.RemoveAll(sd => sd.SecurityExchange.Equals(Const.ExchangeOfSZA) && sd.SecurityID.Equals("399001"));
                                break;
                            default:
                                break;
                        }

                        // With no overlays left, the percent axis is no longer needed, so the axis
                        // returns to normal.
                        if (Common.Custom.SecurityPlugs.Count == 0)
                        {
                            DataChart.CoordinateType = CoordinateType.Generality;
                        }
                    }

                    // RequestPlugsData runs after the list has changed, so a newly added overlay
                    // is loaded and a removed one is no longer visited.
                    DataChart.Draw();
                    RequestPlugsData();
                }));

                // The check mark uses the same test as the click handler: it is set when this
                // exchange's index is already overlaid.
                switch (Common.Custom.Data.SecurityExchange)
                {
                    case Const.ExchangeOfSHA:
                        plugs.Checked = Common.Custom.SecurityPlugs.Exists(sd => sd.SecurityExchange.Equals(Const.ExchangeOfSHA) && sd.SecurityID.Equals("000001"));
                        break;
                    case Const.ExchangeOfSZA:
                        plugs.Checked = Common.Custom.SecurityPlugs.Exists(sd => sd.SecurityExchange.Equals(Const.ExchangeOfSZA) && sd.SecurityID.Equals("399001"));
                        break;
                    default:
                        break;
                }
                context.Items.Add(plugs);
            }

            #endregion

            #region 叠加指定股票菜单

            ToolStripMenuItem add2 = new ToolStripMenuItem("叠加指定股票", null, new EventHandler((object sender, EventArgs e) =>
            {
                operController.ExecuteCommand("AddStkK");
                DataChart.Draw();
            }));
            context.Items.Add(add2);

            #endregion

            // The removal items appear only when there is at least one overlay.
            if (Common.Custom.SecurityPlugs.Count > 0)
            {
                #region 删除全部叠加股票菜单

                ToolStripMenuItem deleleAllStockLine = new ToolStripMenuItem("删除全部叠加股票", null, new EventHandler((object sender, EventArgs e) =>
                {
                    Common.Custom.SecurityPlugs.Clear();
                    DataChart.Draw();
                }));
                context.Items.Add(deleleAllStockLine);

                #endregion

                #region 删除指定叠加股票菜单
                ToolStripMenuItem deleteStockLine = new ToolStripMenuItem("删除指定叠加股票");
                context.Items.Add(deleteStockLine);

                foreach (SecurityData sd in Common.Custom.SecurityPlugs)
                {
                    // Each item is labelled with the overlay's symbol. DeleteUserDefinedStockLine
                    // matches that text back to find the overlay.
                    ToolStripMenuItem item = new ToolStripMenuItem(Common.Custom.Data[sd.SecurityExchange].StaticInfoList[sd.SecurityID].Symbol, null, new EventHandler(DeleteUserDefinedStockLine));
                    deleteStockLine.DropDownItems.Add(item);
                }

                #endregion
            }

            #region 窗口显示菜单
            ToolStripMenuItem div = new ToolStripMenuItem("窗口显示");
            context.Items.Add(div);
            // Distinct compares the boxed enum values, so enum names that share a number appear
            // only once.
            foreach (object o in Enum.GetValues(typeof(KDivStatus)).Cast<object>().Distinct())
            {
                object kds = o;
                string kdsname = kds.ToString();

                // Values not named in the switch keep their enum name as the label.
                switch ((KDivStatus)kds)
                {
                    case KDivStatus.DIV_3:
                        kdsname = "指标";
                        break;
                    case KDivStatus.DIV_helf:
                        kdsname = "K线";
                        break;
                    case KDivStatus.DIV_KData:
                        kdsname = "K线+指标";
                        break;
                    case KDivStatus.DIV_KLine_or:
                        kdsname = "K线+量";
                        break;
                    case KDivStatus.DIV_full:
                        kdsname = "K线+量+指标";
                        break;
                    default:
                        break;
                }

                ToolStripMenuItem yMenu = new ToolStripMenuItem(kdsname, null, new EventHandler(ChooseDiv));
                // Tag holds the boxed enum value, which ChooseDiv casts back.
                yMenu.Tag = kds;
                div.DropDownItems.Add(yMenu);

                // Both sides are boxed values of the same enum, so Equals checks the item for the
                // current layout.
                if (kds.Equals(DataChart.DivStatus))
                {
                    yMenu.CheckState = CheckState.Checked;
                }
            }
            #endregion

            #region 主图类型菜单
            ToolStripMenuItem kType = new ToolStripMenuItem("主图类型");
            context.Items.Add(kType);
            foreach (object o in Enum.GetValues(typeof(KLineType)).Cast<object>().Distinct())
            {
                object kType2 = o;
                string kTypename = kType2.ToString();

                switch ((KLineType)kType2)
                {
                    case KLineType.America:
                        kTypename = "美国线";
                        break;
                    case KLineType.Candlestick:
                        kTypename = "蜡烛线";
                        break;
                    case KLineType.Trend:
                        kTypename = "趋势线";
                        break;
                    default:
                        break;
                }

                ToolStripMenuItem yMenu = new ToolStripMenuItem(kTypename, null, new EventHandler(ChooseKLineType));
                yMenu.Tag = kType2;
                kType.DropDownItems.Add(yMenu);

                if (kType2.Equals(DataChart.KLineType))
                {
                    yMenu.CheckState = CheckState.Checked;
                }
            }
            #endregion

            #region 坐标类型菜单
            ToolStripMenuItem jz = new ToolStripMenuItem("坐标类型");
            context.Items.Add(jz);

            foreach (object o in Enum.GetValues(typeof(CoordinateType)).Cast<object>().Distinct())
            {
                object zblx = o;
                string zblxname = zblx.ToString();
                switch ((CoordinateType)zblx)
                {
                    case CoordinateType.Generality:
                        zblxname = "普通坐标";
                        break;
                    case CoordinateType.Gold:
                        zblxname = "黄金分割";
                        break;
                    case CoordinateType.Percent:
                        zblxname = "百分比";
                        break;
                    default:
                        break;
                }

                ToolStripMenuItem yMenu = new ToolStripMenuItem(zblxname, null, new EventHandler(ChooseCoordinateType));
                yMenu.Tag = zblx;
                jz.DropDownItems.Add(yMenu);

                if (zblx.Equals(DataChart.CoordinateType))
                {
                    yMenu.CheckState = CheckState.Checked;
                }
            }
            #endregion

            #region 周期选择菜单
            ToolStripMenuItem zq = new ToolStripMenuItem("周期选择");

            context.Items.Add(zq);

            foreach (object o in Enum.GetValues(typeof(KLineDatePeriods)).Cast<object>().Distinct())
            {
                object zqlx = o;

                // Labels come from Const.KLineDatePeriodsList, so every period value needs an
                // entry there.
                ToolStripMenuItem yMenu = new ToolStripMenuItem(Const.KLineDatePeriodsList[(KLineDatePeriods)zqlx], null, new EventHandler(ChoosePeriods));
                yMenu.Tag = zqlx;
                zq.DropDownItems.Add(yMenu);

                if (zqlx.Equals(DataChart.Period))
                {
                    yMenu.CheckState = CheckState.Checked;
                }
            }
            #endregion

            #region 指标切换菜单

            ToolStripMenuItem changeGuid = new ToolStripMenuItem("切换指标");
            context.Items.Add(changeGuid);

            ToolStripMenuItem qworguid = new ToolStripMenuItem("快赢指标");
            // The quick-win submenu is always built, but it is attached only when IsShowGuid
            // allows it.
            if (IsShowGuid() == true)
                changeGuid.DropDownItems.Add(qworguid);

            // This merges into the list that GetTypes returns. It assumes GetTypes hands back a
            // new List each time, or the shared list grows on every call.
            List<Type> guList = Guide.GetTypes(GuideTargetType.NormalGuide) as List<Type>;
            guList.AddRange(Guide.GetTypes(GuideTargetType.FundGuide) as List<Type>);
            foreach (Type t in guList)
            {
                // One instance is created per type only to test its kind and flags. It is not used
                // as the chart's guide.
                Guide qu = (Guide)t.Assembly.CreateInstance(t.FullName);

                // For an index, DPHYGGZJDB, GGZJ and ZJYD are left out of the menu entirely.
                if (Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                {
                    if ((qu is DPHYGGZJDB) ||
                        (qu is GGZJ) ||
                        (qu is ZJYD))
                        continue;
                }
                #region 动态生成 指数资金
                // ZSZJ, JGZJ, HYZJ and GGZJ get submenus of variants instead of a single item, and
                // each submenu goes under the quick-win menu.
                if (qu is ZSZJ)
                {
                    ToolStripMenuItem zb = new ToolStripMenuItem("指数资金");
                    foreach (object o in Enum.GetValues(typeof(IndexFundType)).Cast<object>().Distinct())
                    {
                        IndexFundType indexFundType = (IndexFundType)o;
                        // IndexFundType holds both index and institution kinds. Names ending in
                        // "Index" go to the index menu and the others to the institution menu.
                        // Exchange 1 lists the Shanghai indexes and other exchanges list the
                        // Shenzhen ones.
                        if (!indexFundType.ToString().EndsWith("Index"))
                            continue;
                        // Example, among the four named values: on SHA the list shows BigIndex and
                        // SHAIndex, and on other exchanges it shows SMEIndex, BigIndex and
                        // SZAIndex.
                        if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSHA)
                        {
                            if (indexFundType == IndexFundType.SMEIndex || indexFundType == IndexFundType.SZAIndex)
                                continue;
                        }
                        else
                        {
                            if (indexFundType == IndexFundType.SHAIndex)
                                continue;
                        }

                        string buffer = string.Empty;

                        switch (indexFundType)
                        {
                            case IndexFundType.SMEIndex:
                                if (Common.Custom.Data.SecurityExchange == Const.ExchangeOfSHA)
                                    continue;
                                buffer = "中小企业指数";
                                break;
                            case IndexFundType.BigIndex:
                                buffer = "大盘A指数";
                                break;
                            case IndexFundType.SHAIndex:
                                buffer = "沪市A指数";
                                break;
                            case IndexFundType.SZAIndex:
                                buffer = "深市A指数";
                                break;
                        }

                        ToolStripMenuItem yMenu = new ToolStripMenuItem(buffer, null, new EventHandler(ChooseIndexFundGuide));
                        yMenu.Tag = indexFundType.ToString();
                        zb.DropDownItems.Add(yMenu);
                        // The variant of the current ZSZJ guide gets the check mark.
                        if (Common.Custom.Guide.KNormalGuide is ZSZJ)
                        {
                            ZSZJ z = (ZSZJ)Common.Custom.Guide.KNormalGuide;
                            if (indexFundType == z.CurrentFundType)
                            {
                                yMenu.CheckState = CheckState.Checked;
                            }
                        }
                    }
                    qworguid.DropDownItems.Add(zb);
                }
                #endregion
                #region 动态生成 机构资金
                else if (qu is JGZJ)
                {
                    ToolStripMenuItem zb = new ToolStripMenuItem("机构资金");
                    foreach (object o in Enum.GetValues(typeof(IndexFundType)).Cast<object>().Distinct())
                    {
                        IndexFundType indexFundType = (IndexFundType)o;
                        // The rule is reversed here: only values whose names do not end in "Index"
                        // are listed.
                        if (indexFundType.ToString().EndsWith("Index"))
                            continue;
                        string buffer = string.Empty;

                        switch (indexFundType)
                        {
                            case IndexFundType.TRST:
                                buffer = "信托";
                                break;
                            case IndexFundType.Fund:
                                buffer = "基金";
                                break;
                            case IndexFundType.Insu:
                                buffer = "保险";
                                break;
                            case IndexFundType.QFII:
                                buffer = "QFII";
                                break;
                            case IndexFundType.Ssb:
                                buffer = "社保";
                                break;
                            case IndexFundType.Srti:
                                buffer = "券商";
                                break;
                        }

                        ToolStripMenuItem yMenu = new ToolStripMenuItem(buffer, null, new EventHandler(ChooseOrgFundGuide));
                        yMenu.Tag = indexFundType.ToString();
                        zb.DropDownItems.Add(yMenu);
                        if (Common.Custom.Guide.KNormalGuide is JGZJ)
                        {
                            JGZJ j = (JGZJ)Common.Custom.Guide.KNormalGuide;
                            if (indexFundType == j.CurrentFundType)
                            {
                                yMenu.CheckState = CheckState.Checked;
                            }
                        }
                    }
                    qworguid.DropDownItems.Add(zb);
                }
                #endregion
                #region 动态生成 行业资金
                else if (qu is HYZJ)
                {
                    ToolStripMenuItem zb = new ToolStripMenuItem("行业资金");
                    qworguid.DropDownItems.Add(zb);
                    // One item for each entry in Const.DustryCodeList_Simple. Tag holds the key,
                    // which ChooseHyGuide sends as the industry code.
                    foreach (KeyValuePair<string, string> kvp in Const.DustryCodeList_Simple)
                    {
                        string buffer = string.Empty;
                        buffer = kvp.Value;

                        ToolStripMenuItem yMenu = new ToolStripMenuItem(buffer, null, new EventHandler(ChooseHyGuide));
                        yMenu.Tag = kvp.Key;
                        zb.DropDownItems.Add(yMenu);
                    }
                }
                #endregion
                #region 动态生成 个股资金
                else if (qu is GGZJ)
                {
                    if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                    {
                        ToolStripMenuItem zb = new ToolStripMenuItem("个股资金");
                        foreach (object o in Enum.GetValues(typeof(StockFundType)))
                        {
                            StockFundType gugu = (StockFundType)o;
                            string buffer = string.Empty;

                            switch (gugu)
                            {
                                case StockFundType.Big:
                                    buffer = "大资金";
                                    break;
                                case StockFundType.Middle:
                                    buffer = "中资金";
                                    break;
                                case StockFundType.Small:
                                    buffer = "小资金";
                                    break;
                            }

                            ToolStripMenuItem yMenu = new ToolStripMenuItem(buffer, null, new EventHandler(ChooseStockFundGuide));
                            yMenu.Tag = gugu.ToString();
                            zb.DropDownItems.Add(yMenu);
                            if (Common.Custom.Guide.KNormalGuide is GGZJ)
                            {
                                GGZJ gu = (GGZJ)Common.Custom.Guide.KNormalGuide;
                                if (gugu == gu.CurrentFundType)
                                {
                                    yMenu.CheckState = CheckState.Checked;
                                }
                            }
                        }
                        qworguid.DropDownItems.Add(zb);
                    }
                }
                #endregion
                else
                {
                    ToolStripMenuItem newFromItem = null;
                    // Quick-win guides that are not visible are left out. Quick-win items are
                    // labelled with ShowTag, and normal guides with the class name.
                    if (qu.IsQuickWinGuide)
                    {
                        if (!qu.GuideVisible)
                        {
                            continue;
                        }
                        newFromItem = new ToolStripMenuItem(qu.ShowTag, null, new EventHandler(ChooseGuide));
                    }
                    else
                    {
                        newFromItem = new ToolStripMenuItem(t.Name, null, new EventHandler(ChooseGuide));
                    }

                    // Tag holds the full type name, which ChooseGuide passes to Guide.Create.
                    newFromItem.Tag = t.FullName;

                    if (qu.IsQuickWinGuide)
                    {
                        // PSO is shown at the top level, and only on day or week bars.
                        if (t.Name == "PSO" && (Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.DayLine || Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.WeekLine))
                        {
                            changeGuid.DropDownItems.Add(newFromItem);
                        }
                        else
                        {
                            if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                                qworguid.DropDownItems.Add(newFromItem);
                            else
                            {
                                // For an index, DDX, DDY and DDZ are dropped from the quick-win
                                // list.
                                if (t.Name != "DDX" && t.Name != "DDY" && t.Name != "DDZ")
                                {
                                    qworguid.DropDownItems.Add(newFromItem);
                                }
                            }
                        }
                    }
                    else
                        changeGuid.DropDownItems.Add(newFromItem);

                    // The current guide is checked by comparing full type names.
                    if (t.FullName.Equals(Common.Custom.Guide.KNormalGuide.GetType().FullName))
                    {
                        newFromItem.CheckState = CheckState.Checked;
                    }
                }
            }
            #endregion

            #region 复权处理菜单
            if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                ToolStripMenuItem reduction = new ToolStripMenuItem("复权处理");
                context.Items.Add(reduction);

                // "前复权" and "后复权" do the same as Ctrl+V and Ctrl+B, but also clear the CPX list
                // first.
                ToolStripMenuItem ItemFrontReduction = new ToolStripMenuItem("前复权", null,
                    new EventHandler((object sender, EventArgs e) =>
                    {
                        if (Common.Custom.Data.BonusType == BonusType.BonusBefore &&
                            Common.Custom.Data.SED.CurrentKData.BonusIndex != -1)
                        {
                            Common.Custom.Data.SED.CurrentKData.BonusIndex = -1;
                        }

                        Common.Custom.Data.BonusType = BonusType.Normal;
                        AdvCPX.ClearList();
                        operController.ExecuteCommand("SetRight");
                    }));
                // Checked when the matching type is set and the index is not -1. When the index is
                // -1, only the third item is checked.
                if (Common.Custom.Data.BonusType.Equals(BonusType.Normal) &&
                    Common.Custom.Data.SED.CurrentKData.BonusIndex != -1)
                {
                    ItemFrontReduction.CheckState = CheckState.Checked;
                }
                else
                {
                    ItemFrontReduction.CheckState = CheckState.Unchecked;
                }

                reduction.DropDownItems.Add(ItemFrontReduction);

                ToolStripMenuItem ItemAfterReduction = new ToolStripMenuItem("后复权", null,
                    new EventHandler((object sender, EventArgs e) =>
                    {
                        if (Common.Custom.Data.BonusType == BonusType.Normal &&
                            Common.Custom.Data.SED.CurrentKData.BonusIndex != -1)
                        {
                            Common.Custom.Data.SED.CurrentKData.BonusIndex = -1;
                        }

                        Common.Custom.Data.BonusType = BonusType.BonusBefore;
                        AdvCPX.ClearList();
                        operController.ExecuteCommand("SetRight");
                    }));
                if (Common.Custom.Data.BonusType.Equals(BonusType.BonusBefore) &&
                    Common.Custom.Data.SED.CurrentKData.BonusIndex != -1)
                {
                    ItemAfterReduction.CheckState = CheckState.Checked;
                }
                else
                {
                    ItemAfterReduction.CheckState = CheckState.Unchecked;
                }

                reduction.DropDownItems.Add(ItemAfterReduction);

                ToolStripMenuItem ItemNoReduction = new ToolStripMenuItem("不复权", null,
                    new EventHandler((object sender, EventArgs e) =>
                    {
                        // This item only toggles, so clicking it while the bars are unadjusted
                        // switches adjustment back on.
                        AdvCPX.ClearList();
                        operController.ExecuteCommand("SetRight");
                    }));
                if (Common.Custom.Data.SED.CurrentKData.BonusIndex == -1)
                {
                    ItemNoReduction.CheckState = CheckState.Checked;
                }
                else
                {
                    ItemNoReduction.CheckState = CheckState.Unchecked;
                }

                reduction.DropDownItems.Add(ItemNoReduction);
            }
            #endregion

            #region 所属板块菜单

            if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
            {
                ToolStripMenuItem plate = new ToolStripMenuItem("所属板块", null,
                    new EventHandler((object sender, EventArgs e) =>
                    {
                        operController.ExecuteCommand("BKType");
                    }));
                context.Items.Add(plate);

                ToolStripMenuItem pushToPlate = new ToolStripMenuItem("加入到板块", null,
                    new EventHandler((object sender, EventArgs e) =>
                    {
                        // The dialog is modal, so this handler returns only after it closes.
                        FrmAddToUDSGroup ss = new FrmAddToUDSGroup();
                        ss.ShowDialog();
                    }));
                context.Items.Add(pushToPlate);

            }
            #endregion

            #region 分时走势菜单
            ToolStripMenuItem min = new ToolStripMenuItem("分时走势", null,
                new EventHandler((object sender, EventArgs e) =>
                {
                    linkController.JumpTo(FN.Real);
                }));
            context.Items.Add(min);
            #endregion

            #region 添加到我的自选股菜单
            // Only instrument types No13, No2, No4 and No21 get the favourites item.
            if (Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No13
                || Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No2
                || Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No4
                || Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No21)
            {
                ToolStripMenuItem favourite = new ToolStripMenuItem("添加到我的自选股", null,
                    new EventHandler((object sender, EventArgs e) =>
                    {
                        operController.ExecuteCommand("AddMyStk");
                    }));
                context.Items.Add(favourite);
            }
            #endregion

            // The menu opens at the click position, relative to this view.
            context.Show(this, x, y);
        }

        #endregion

        private void DeleteUserDefinedStockLine(object sender, EventArgs e)
        {
            foreach (SecurityData sd in Common.Custom.SecurityPlugs)
            {
                // Overlays are matched by display symbol. The loop stops at the first match,
                // because removing an item during foreach would otherwise throw.
                if (Common.Custom.Data[sd.SecurityExchange].StaticInfoList[sd.SecurityID].Symbol == ((ToolStripMenuItem)sender).Text)
                {
                    Common.Custom.SecurityPlugs.Remove(sd);
                    DataChart.Draw();
                    break;
                }
            }
        }

        private void ChooseDiv(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

            // The Tag holds the KDivStatus value that PopUp stored.
            DataChart.DivStatus = (KDivStatus)tsmi.Tag;
            DataChart.Draw();
        }

        private void ChooseKLineType(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

            DataChart.KLineType = (KLineType)tsmi.Tag;

            // Any main-chart type other than candlestick publishes a request to switch to MA.
            if (DataChart.KLineType != KLineType.Candlestick)
            {
                // Raises GuideChanged with "MA"; which guide changes is up to its subscribers.
                GuideChanged(this, new JEventArgs<string>("MA"));
            }

            DataChart.Draw();
        }

        private void ChooseCoordinateType(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            DataChart.CoordinateType = (CoordinateType)tsmi.Tag;
            DataChart.Draw();
        }

        private void ChoosePeriods(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            // Leaving day bars drops a quick-win guide before the period changes, as
            // OnKLinePeriodsChanged also does.
            if ((KLineDatePeriods)tsmi.Tag != KLineDatePeriods.DayLine)
            {
                if (Common.Custom.Guide.KNormalGuide.IsQuickWinGuide)
                    Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);
            }
            techAnalysisController.ChangeKLinePeriods((KLineDatePeriods)tsmi.Tag);
        }

        private void ChooseIndexFundGuide(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                // The Tag was stored as the enum name, so the value is found by comparing names. A
                // name with no match leaves the guide unchanged.
                foreach (object o in Enum.GetValues(typeof(IndexFundType)))
                {
                    if (o.ToString() == tsmi.Tag.ToString())
                    {
                        ZSZJ ggzj = new ZSZJ();
                        ggzj.CurrentFundType = (IndexFundType)o;
                        // KNormalGuide is set here and again inside OnChooseGuide, which may
                        // change it to MACD.
                        Common.Custom.Guide.KNormalGuide = ggzj;
                        OnChooseGuide(ggzj);
                        break;
                    }
                }
            }
        }

        private void ChooseOrgFundGuide(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                foreach (object o in Enum.GetValues(typeof(IndexFundType)))
                {
                    if (o.ToString() == tsmi.Tag.ToString())
                    {
                        JGZJ jGZJ = new JGZJ();
                        jGZJ.CurrentFundType = (IndexFundType)o;
                        Common.Custom.Guide.KNormalGuide = jGZJ;
                        OnChooseGuide(jGZJ);
                        break;
                    }
                }
            }
        }

        private void ChooseStockFundGuide(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                foreach (object o in Enum.GetValues(typeof(StockFundType)))
                {
                    if (o.ToString() == tsmi.Tag.ToString())
                    {
                        // Same name lookup as in ChooseIndexFundGuide, but over StockFundType.
                        GGZJ ggzj = new GGZJ();
                        ggzj.CurrentFundType = (StockFundType)o;
                        Common.Custom.Guide.KNormalGuide = ggzj;
                        OnChooseGuide(ggzj);
                        break;
                    }
                }
            }
        }

        private void ChooseHyGuide(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

            // 如果没权限则不显示，并且跳转到MACD指标
            if (IsShowGuid() == false)
            {
                // Without permission the guide falls back to MACD, but nothing is drawn here.
                Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);
            }
            else if (tsmi != null)
            {
                string ss = tsmi.Tag.ToString();
                if (ss != string.Empty)
                {
                    // Sends the industry code from the menu Tag. The reply handler then sets HYZJ
                    // as the guide and draws.
                    quickWin.Request50020(Common.Custom.Data.SecurityExchange, ss, -1, -1);
                }
            }
        }

        /// <summary>
        /// Without quick-win permission, quick-win guides fall back to MACD. With it, the guide is
        /// set and its data requested by class name, and the chart draws when the reply arrives.
        /// JGZJQRDB on a stock falls back to MACD.
        /// </summary>
        private void OnChooseGuide(Guide gd)
        {
            if (IsShowGuid() == false)
            {
                if (gd.IsQuickWinGuide)
                    Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);
                else
                {
                    // A normal guide is applied without requesting any data.
                    Common.Custom.Guide.KNormalGuide = gd;
                }

                DataChart.Draw();
                return;
            }
            else
            {
                // Old quick-win data is cleared first, so the new guide does not draw with data
                // left from another guide.
                Common.Custom.QWGuideData.ClearData();

                if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex && gd.GetType().Name == "JGZJQRDB")
                {
                    Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);
                }
                else
                    Common.Custom.Guide.KNormalGuide = gd;

                string gdname = gd.GetType().Name;

                // Resets the volume guide before the data request goes out.
                AlternateGuide(gdname);

                switch (gdname)
                {
                    // Each guide name maps to one quickWin request. The matching QUICKWIN handler
                    // stores the reply and draws.
                    case "ZLDJCK":
                        quickWin.Request50012(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID, -1, -1);
                        break;
                    case "ZZJJLRK":
                        quickWin.Request50014(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID, -1, -1);
                        break;
                    case "ZLZJ":
                        quickWin.Request50015(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID, -1, -1);
                        break;
                    case "DDX":
                        quickWin.Request50016(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID, -1, -1);
                        break;
                    case "DDY":
                        quickWin.Request50017(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID, -1, -1);
                        break;
                    case "DDZ":
                        quickWin.Request50018(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID, -1, -1);
                        break;
                    case "ZSZJ":
                        ZSZJ zszj = (ZSZJ)gd;
                        // Securities on exchange 1's composite index, or whose code starts with 6,
                        // may use only BigIndex or SHAIndex. Others are moved off SHAIndex onto
                        // SZAIndex.
                        if (Common.Custom.Data.SecurityID == "000001" && Common.Custom.Data.SecurityExchange == Const.ExchangeOfSHA || Common.Custom.Data.SecurityID.Substring(0, 1) == "6")
                        {
                            // Example: a code starting with 6 that has SZAIndex is moved to
                            // SHAIndex, and a code starting with 0 on SZA that has SHAIndex is
                            // moved to SZAIndex.
                            if (zszj.CurrentFundType != IndexFundType.BigIndex && zszj.CurrentFundType != IndexFundType.SHAIndex)
                                zszj.CurrentFundType = IndexFundType.SHAIndex;
                        }
                        else
                        {
                            if (zszj.CurrentFundType == IndexFundType.SHAIndex)
                                zszj.CurrentFundType = IndexFundType.SZAIndex;
                        }
                        quickWin.Request50019(Common.Custom.Data.SecurityExchange, zszj.CurrentFundType, -1, -1);
                        break;
                    case "JGZJ":
                        JGZJ jgzj = (JGZJ)gd;
                        quickWin.Request50019(Common.Custom.Data.SecurityExchange, jgzj.CurrentFundType, -1, -1);
                        break;
                    case "HYZJ":
                        if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                        {
                            // When no industry matches, the code is empty and no request is sent.
                            string hycode = GetIndustryIdBySecurityId(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID);
                            if (hycode != string.Empty)
                                quickWin.Request50020(Common.Custom.Data.SecurityExchange, hycode, -1, -1);
                        }
                        break;
                    case "GGZJ":
                        // For an index, GGZJ becomes ZSZJ and ZJYD becomes MACD, then the choice
                        // runs again with the new guide.
                        if (Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                        {
                            // The recursion ends after one step, because the ZSZJ case does not
                            // lead back here.
                            Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(ZSZJ).FullName);
                            OnChooseGuide(Common.Custom.Guide.KNormalGuide);
                            break;
                        }
                        GGZJ ggzj = (GGZJ)gd;
                        quickWin.Request50021(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID, ggzj.CurrentFundType, -1, -1);
                        break;
                    case "DPHYGGZJDB":
                        if (!Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                        {
                            string hycode2 = GetIndustryIdBySecurityId(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID);
                            if (hycode2 != string.Empty)
                                quickWin.Request50022(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID, hycode2, -1, -1);
                        }
                        break;
                    case "JGZJQRDB":
                        quickWin.Request50023(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID, -1, -1);
                        break;
                    case "ZJYD":
                        if (Common.Custom.Data.SED.CurrentStaticInfo.IsIndex)
                        {
                            Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);
                            OnChooseGuide(Common.Custom.Guide.KNormalGuide);
                            break;
                        }
                        quickWin.Request50024(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID, -1, -1);
                        break;
                    case "JGZJDX":
                        // JGZJDX is not tied to a security, so only the two -1 arguments are sent.
                        quickWin.Request50046(-1, -1);
                        break;
                    case "PSO":
                        RequestPSO();
                        break;
                    case "CW":
                        RequestCW(1);
                        break;
                    default:
                        // Guides that have no quick-win data only redraw.
                        DataChart.Draw();
                        break;
                }
            }
        }

        private static void AlternateGuide(string guidename)
        {
            // For every guide other than CW, the volume pane goes back to MA2.
            if (guidename != "CW")
            {
                Common.Custom.Guide.KVolumnGuide = new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.MA2");
                Guide g = Guide.Create("BRITEZA.XTrend.Data.MACD");
            }
            else
            {
                // For CW, IsShowGuidBtn picks either MA2 or the guide named by KSYLGuide.
                if (!Common.Custom.IsShowGuidBtn())
                    Common.Custom.Guide.KVolumnGuide = new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.MA2");
                else
                    Common.Custom.Guide.KVolumnGuide = new xmlGuideLoad().LoadFromXML(Common.Custom.Guide.KSYLGuide.Name);
            }
        }

        private void ChooseGuide(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

            if (tsmi != null)
            {
                Guide gd = Guide.Create(tsmi.Tag as string);
                OnChooseGuide(gd);
            }
        }

        /// <summary>
        /// Finds the stock's industry code. It takes the group names directly under group 1, except
        /// "制造业", and for "制造业" it takes their children. The last match wins. Returns an empty
        /// string when nothing matches.
        /// </summary>
        private string GetIndustryIdBySecurityId(byte securityExchange, string securityId)
        {
            // 行业板块编号
            string buffer = string.Empty;

            // 建板块树
            TreeView treeView = new TreeView();

            // 获取板块树的buffer
            byte[] group = KLineDataManager.ReadPlateGroup(new ZLibOutputDelegate(ZLibCommon.Output));

            // 获取个股板块映射
            StockGroupMapping mapping = KLineDataManager.ReadStockGroupMapping(new ZLibOutputDelegate(ZLibCommon.Output));

            // 获取个股所在板块编号
            StockGroupMappingItem item = mapping[securityExchange, securityId];

            // 如果板块信息都不为空的话
            if ((group != null) && (item != null))
            {
                // 建板块树
                StockGroup stockGroup = new StockGroup(treeView.Nodes);
                // Load reads the tree from the buffer starting at index, which is passed by
                // reference.
                int index = 0;
                stockGroup.Load(group, ref index);

                // 循环遍历该支股票所在的板块
                foreach (int id in item.GroupIDs)
                {
                    // 获取该项板块
                    StockGroupItem groupItem = stockGroup.FindStockGroupItem(id);

                    // 如果该项板块不等于null
                    if (groupItem != null)
                    {
                        // 寻找该项父板块
                        StockGroupItem parentGroupItem = stockGroup.FindParentStockGroupItem(id);

                        if (parentGroupItem != null)
                        {
                            // 如果父节点为第一层板块如行业板块、概念板块等
                            if (groupItem.ParentId == 1 && groupItem.Name != "制造业")
                            {
                                // DustryCodeList maps codes to names, so the code is found by
                                // scanning for the name. The first match ends the inner loop.
                                foreach (string key in Const.DustryCodeList.Keys)
                                {
                                    if (Const.DustryCodeList[key] == groupItem.Name)
                                    {
                                        buffer = key;
                                        break;
                                    }
                                }
                            }
                            else if (parentGroupItem.ParentId == 1 && parentGroupItem.Name == "制造业")
                            {
                                foreach (string key in Const.DustryCodeList.Keys)
                                {
                                    if (Const.DustryCodeList[key] == groupItem.Name)
                                    {
                                        buffer = key;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // 返回该支股票所属行业板块编码
            return buffer;
        }

        /// <summary>
        /// next is +1 or -1. A guide with sub-types steps through those first. After that it moves
        /// to the next guide type in the combined list, wrapping in both directions: from index 0,
        /// a step of -1 in a list of 10 gives 9.
        /// </summary>
        private void NextGuide(int next)
        {
            if (next != 0)
            {
                // The list is the normal guides followed by the fund guides, the same order the
                // menu uses.
                List<Type> gs = Guide.GetTypes(GuideTargetType.NormalGuide) as List<Type>;
                gs.AddRange(Guide.GetTypes(GuideTargetType.FundGuide) as List<Type>);

                // When the current guide is not in the list (pos -1), Home and End do nothing.
                int pos = gs.FindIndex(t => t == Common.Custom.Guide.KNormalGuide.GetType());

                if (pos >= 0)
                {
                    Guide g = Common.Custom.Guide.KNormalGuide;
                    Guide lg = null;
                    if (!g.IsHaveSubType || !g.CanNextSubType(next))
                    {
                        // Example with 10 types: pos 9 and next 1 give 10 % 10 = 0. pos 0 and next
                        // -1 give -1 in C#, and adding 10 makes it 9.
                        pos = (pos + next) % gs.Count;
                        if (pos < 0)
                        {
                            pos += gs.Count;
                        }
                        lg = Guide.Create(gs[pos].FullName);
                        if (lg.IsHaveSubType)
                        {
                            // A new guide that has sub-types starts at the default sub-type for
                            // the direction of the step.
                            lg.SetDefaultSubType(next);
                        }
                    }
                    else
                    {
                        // The same guide is created again by name, gets the current sub-type
                        // copied over, and then steps once.
                        lg = Guide.Create(g.Name);
                        lg.SubTypeIndex = g.SubTypeIndex;
                        lg.NextSubType(next);
                    }

                    Common.Custom.Guide.KNormalGuide = lg;
                    OnChooseGuide(Common.Custom.Guide.KNormalGuide);
                    DataChart.Draw();
                }
            }
        }
        /// <summary>
        /// 主页主菜单指标显示切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/MainMenu")]
        public void ChoseMainGuide(object sender, JEventArgs<string> e)
        {
            string returnstring = e.Data.ToString();

            // "GGZJ,BIG"-style strings pick a sub-type. A single name creates that guide.
            string[] returns = returnstring.Split(new char[] { ',' });
            if (returns.Length == 0)
                return;

            if (returns.Length == 1)
            {
                // A single name is passed to Guide.Create unchanged.
                Guide gd = Guide.Create(returns[0]);
                Common.Custom.Guide.KNormalGuide = gd;
                OnChooseGuide(gd);
            }
            else if (returns.Length == 2)
            {
                switch (returns[0])
                {
                    case "GGZJ":
                        // Picks the StockFundType whose name equals the second part of the string.
                        foreach (object o in Enum.GetValues(typeof(StockFundType)))
                        {
                            if (o.ToString() == returns[1])
                            {
                                GGZJ ggzj = new GGZJ();
                                ggzj.CurrentFundType = (StockFundType)o;
                                Common.Custom.Guide.KNormalGuide = ggzj;
                                OnChooseGuide(ggzj);
                            }
                        }
                        break;
                    case "ZSZJ":
                        foreach (object o in Enum.GetValues(typeof(IndexFundType)))
                        {
                            IndexFundType type = (IndexFundType)o;
                            if (type.ToString() == returns[1])
                            {
                                ZSZJ zszj = new ZSZJ();
                                // The same exchange rule as in OnChooseGuide is applied here
                                // before the guide is built, and OnChooseGuide then applies it
                                // again.
                                if (Common.Custom.Data.SecurityID == "000001" && Common.Custom.Data.SecurityExchange == Const.ExchangeOfSHA || Common.Custom.Data.SecurityID.Substring(0, 1) == "6")
                                {
                                    if (type != IndexFundType.BigIndex && type != IndexFundType.SHAIndex)
                                        zszj.CurrentFundType = IndexFundType.SHAIndex;
                                    else
                                        zszj.CurrentFundType = type;
                                }
                                else
                                {
                                    if (type == IndexFundType.SHAIndex)
                                        zszj.CurrentFundType = IndexFundType.SZAIndex;
                                    else
                                        zszj.CurrentFundType = type;
                                }
                                Common.Custom.Guide.KNormalGuide = zszj;
                                OnChooseGuide(zszj);
                                return;
                            }
                        }
                        break;
                    case "JGZJ":
                        foreach (object o in Enum.GetValues(typeof(IndexFundType)))
                        {
                            IndexFundType type = (IndexFundType)o;
                            if (type.ToString() == returns[1])
                            {
                                JGZJ jgzj = new JGZJ();
                                jgzj.CurrentFundType = type;
                                Common.Custom.Guide.KNormalGuide = jgzj;
                                OnChooseGuide(jgzj);
                                return;
                            }
                        }
                        break;
                    case "HYZJ":
                        string code = returns[1];
                        if (code != string.Empty)
                        {
                            if (IsShowGuid() == false)
                            {
                                Common.Custom.Guide.KNormalGuide = Guide.Create(typeof(MACD).FullName);
                            }
                            quickWin.Request50020(Common.Custom.Data.SecurityExchange, code, -1, -1);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #region  快赢数据包

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_12_RESPONSE")]
        public void OnMainBillHistoryDataResponse(object sender, ResponseEventArgs<MainBillHistoryData> e)
        {
            // Replies for a security other than the current one are dropped, so a late reply that
            // arrives after a switch is not drawn.
            if (e.Usable && e.Data.SecurityID == Common.Custom.Data.SED.CurrentKData.SecurityID)
            {
                Common.Custom.QWGuideData.MBHD = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_14_RESPONSE")]
        public void OnZZJJLRKDataResponse(object sender, ResponseEventArgs<AllFundInHistoryData> e)
        {
            if (e.Usable && e.Data.SecurityID == Common.Custom.Data.SED.CurrentKData.SecurityID)
            {
                Common.Custom.QWGuideData.AFIHD = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_15_RESPONSE")]
        public void OnMainFundHistoryDataResponse(object sender, ResponseEventArgs<MainFundHistoryData> e)
        {
            if (e.Usable && e.Data.SecurityID == Common.Custom.Data.SED.CurrentKData.SecurityID)
            {
                Common.Custom.QWGuideData.MFHD = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_16_RESPONSE")]
        public void OnDDXDataResponse(object sender, ResponseEventArgs<DDXData> e)
        {
            if (e.Usable && e.Data.SecurityID == Common.Custom.Data.SED.CurrentKData.SecurityID)
            {
                // Exceptions from storing or drawing the DDX data are caught and ignored.
                try
                {
                    Common.Custom.QWGuideData.DDX = e.Data;
                    DataChart.Draw();
                }
                catch
                {
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_17_RESPONSE")]
        public void OnDDYDataResponse(object sender, ResponseEventArgs<DDYData> e)
        {
            if (e.Usable && e.Data.SecurityID == Common.Custom.Data.SED.CurrentKData.SecurityID)
            {
                Common.Custom.QWGuideData.DDY = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_18_RESPONSE")]
        public void OnDDZDataResponse(object sender, ResponseEventArgs<DDZData> e)
        {
            if (e.Usable && e.Data.SecurityID == Common.Custom.Data.SED.CurrentKData.SecurityID)
            {
                Common.Custom.QWGuideData.DDZ = e.Data;
                DataChart.Draw();
            }
        }

        /// <summary>
        /// Returns the index of the DDZ item with the given date, or -1 if none has it.
        /// </summary>
        private int HasItem(int traddate, ResponseEventArgs<DDZData> e)
        {
            // Scans in order, so the first item with a matching date wins.
            int flag = -1;
            for (int i = 0; i < e.Data.Count; i++)
            {
                if (e.Data[i].TradeDate == traddate)
                {
                    flag = i;
                    break;
                }
            }
            return flag;
        }


        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_19_RESPONSE")]
        public void OnIndexFundHistoryDataResponse(object sender, ResponseEventArgs<IndexFundHistoryData> e)
        {
            // Index fund data is not checked against the current security, so any usable reply
            // replaces the stored data.
            if (e.Usable)
            {
                Common.Custom.QWGuideData.IndexFHD = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_20_RESPONSE")]
        public void OnIndustryFundHistoryDataResponse(object sender, ResponseEventArgs<IndustryFundHistoryData> e)
        {
            if (e.Usable)
            {
                // Industry data is not keyed by security, so every valid reply switches the
                // indicator to HYZJ.
                Common.Custom.Guide.KNormalGuide = new HYZJ();
                Common.Custom.QWGuideData.InduFHD = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_21_RESPONSE")]
        public void OnStockFundHistoryDataResponse(object sender, ResponseEventArgs<StockFundHistoryData> e)
        {
            if (e.Usable && e.Data.SecurityID == Common.Custom.Data.SED.CurrentKData.SecurityID)
            {
                Common.Custom.QWGuideData.SFHD = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_22_RESPONSE")]
        public void OnFundCompareHistoryDataResponse(object sender, ResponseEventArgs<FundCompareHistoryData> e)
        {
            if (e.Usable && e.Data.SecurityID == Common.Custom.Data.SED.CurrentKData.SecurityID)
            {
                Common.Custom.QWGuideData.FCHD = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_23_RESPONSE")]
        public void OnOrgFundCompareHistoryDataResponse(object sender, ResponseEventArgs<OrgFundCompareHistoryData> e)
        {
            if (e.Usable && e.Data.SecurityID == Common.Custom.Data.SED.CurrentKData.SecurityID)
            {
                Common.Custom.QWGuideData.OFCHD = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_24_RESPONSE")]
        public void OnFundUnusualHistoryDataResponse(object sender, ResponseEventArgs<FundUnusualHistoryData> e)
        {
            if (e.Usable && e.Data.SecurityID == Common.Custom.Data.SED.CurrentKData.SecurityID)
            {
                Common.Custom.QWGuideData.FUHD = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_46_RESPONSE")]
        public void OnOrgTotalFundTrendHistoryDataResponse(object sender, ResponseEventArgs<OrgTotalFundTrendHistoryData> e)
        {
            if (e.Usable)
            {
                // Like the index fund reply, this is not checked against a security.
                Common.Custom.QWGuideData.OTFTHD = e.Data;
                DataChart.Draw();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/PSODATA_RESPONSE")]
        public void OnPSODataResponse(object sender, ResponseEventArgs<PSOData> e)
        {
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_62_RESPONSE")]
        public void OnCWDataResponse(object sender, ResponseEventArgs<CWData> e)
        {
        }
        #endregion
        [TargetParameter("股票代码")]
        public string GuideType
        {
            set
            {
                // Null becomes an empty string, so the getter does not return null once the
                // property has been set.
                gdtype = value == null ? string.Empty : value;
            }
            get
            {
                return gdtype;
            }
        }
        [TargetParameter("股票代码")]
        public string GuideTypeName
        {
            set
            {
                gdtypeName = value == null ? string.Empty : value;
            }
            get
            {
                return gdtypeName;
            }
        }
        string gdtype;
        string gdtypeName;

        /// <summary>
        /// Quick-win guides are allowed only on day bars. For indexes, only 000001 and 399001
        /// qualify. For other securities, only instrument types No2, No13 and No21.
        /// </summary>
        private bool IsShowGuid()
        {
            // The && binds tighter than ||, so this reads as (an index other than the two market
            // indexes) or (not day bars). Example: 000001 on week bars returns false, and a No2
            // stock on day bars returns true.
            if (Common.Custom.Data.SED.CurrentStaticInfo.IsIndex && (Common.Custom.Data.SecurityID != "000001" && Common.Custom.Data.SecurityID != "399001") || Common.Custom.Data.SED.CurrentKData.Periods != KLineDatePeriods.DayLine)
            {
                return false;
            }

            return Common.Custom.Data.SED.CurrentStaticInfo.IsIndex || Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No2 || Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No13 || Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.No21;
        }

        private void RequestPSO()
        {
            // Requests as many bars as are visible, or 120 when the window is empty. Week bars
            // pass 2 and day bars pass 1.
            int len = this.DataChart.XYStatus.End - this.DataChart.XYStatus.Begin;
            // Example: Begin 100 and End 160 give len 60. An empty window, where End is not above
            // Begin, gives 120.
            if (len < 1) { len = 120; }
            if (Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.WeekLine)
            {
                // The count is passed as a negative number, -60 in the example above, together
                // with the market date.
                quickWin.RequestPSO(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID,
                    -1 * len, Common.Custom.Data.SED.MarketOverview.OrigDate, 2);
            }
            else if (Common.Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.DayLine)
            {
                quickWin.RequestPSO(Common.Custom.Data.SecurityExchange, Common.Custom.Data.SecurityID,
                    -1 * len, Common.Custom.Data.SED.MarketOverview.OrigDate, 1);
            }
        }

        private void RequestCW(byte flag)
        {
            // len is at least 120: a 60-bar window gives 120, and a 200-bar window stays 200.
            int len = this.DataChart.XYStatus.End - this.DataChart.XYStatus.Begin;
            if (len < 1)
                len = 120;
            else if (len < 120) len = 120;
        }
    }
}
