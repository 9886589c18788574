/*
 * Turns navigation requests into event-broker publications that the rest of the client subscribes
 * to. Most jumps end in JumpTo(groupId, itemId, target), which raises GroupChanged and then
 * ItemChanged. The FN overload, the function-key QuickTo(Fn) and the command-string
 * QuickTo(string) map their inputs onto fixed group and item names and feed into it. The current
 * analysis view is kept in the work item's State under "_analysisGraphicsType". It is read back to
 * decide the F5 toggle and whether K-line period commands apply. A period change goes out either
 * as the KLinePeriodsChanging event or as a direct call on the injected TechAnalysisController.
 */
using System;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    public class LinkController:BRITEZA.RENRILIN.MVC.Controller
    {
        /// <summary>
        /// Each publication attribute binds its event to a named topic with global scope, so
        /// subscribers are not limited to this work item.
        /// </summary>
        [BRITEZA.RENRILIN.MVC.EventBroker.EventPublication("topic://BRITEZA.RENRILIN.Client/Application/Link/GroupChanged", BRITEZA.RENRILIN.MVC.EventBroker.PublicationScope.Global)]
        public event EventHandler<JEventArgs<string>> GroupChanged;

        /// <summary>
        /// The payload is an array holding the item id first and the group id second, plus the
        /// target form, which may be null.
        /// </summary>
        [BRITEZA.RENRILIN.MVC.EventBroker.EventPublication("topic://BRITEZA.RENRILIN.Client/Application/Link/ItemChanged", BRITEZA.RENRILIN.MVC.EventBroker.PublicationScope.Global)]
        public event EventHandler<JEventArgs<string[], Target>> ItemChanged;

        [BRITEZA.RENRILIN.MVC.EventBroker.EventPublication("topic://BRITEZA.RENRILIN.Client/Application/GDI/AnalysisGraphicsTypeChanged", BRITEZA.RENRILIN.MVC.EventBroker.PublicationScope.Global)]
        public event EventHandler AnalysisGraphicsTypeChanged;

        /// <summary>
        /// Raised only by F8 while in the KLine view, and it carries no period value.
        /// </summary>
        [BRITEZA.RENRILIN.MVC.EventBroker.EventPublication("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLinePeriodsChanging", BRITEZA.RENRILIN.MVC.EventBroker.PublicationScope.Global)]
        public event EventHandler KLinePeriodsChanging;

        [BRITEZA.RENRILIN.MVC.EventBroker.EventPublication("topic://BRITEZA.RENRILIN.Client/JumpToStockGroup", BRITEZA.RENRILIN.MVC.EventBroker.PublicationScope.Global)]
        public event EventHandler<JEventArgs<object>> JumpToStockGroup;


        public void JumpToGroup(CategoryItemArgs args) 
        {
            // Forwards the category arguments unchanged, wrapped as an object payload; with no
            // subscribers nothing happens.
            if (JumpToStockGroup != null)
            {
                JumpToStockGroup(this, new JEventArgs<object>(args));
            }
        }

        /// <summary>
        /// 跳转到指定组
        /// </summary>
        /// <param name="groupId">组代码</param>
        /// <param name="itemId">组项目代码</param>
        public void JumpTo(string groupId,string itemId)
        {
            // Delegates with a null target.
            JumpTo(groupId, itemId, null);
        }

        /// <summary>
        /// 跳转到指定组
        /// </summary>
        /// <param name="groupId">组代码</param>
        /// <param name="itemId">组项目代码</param>
        /// <param name="target">目标窗体</param>
        public void JumpTo(string groupId, string itemId, Target target)
        {
            // Nothing fires unless GroupChanged has a subscriber and groupId is non-empty. An
            // empty or null itemId stops after the group change, so F2's JumpTo("PersonalShare",
            // null) raises only GroupChanged.
            if (GroupChanged != null&&!string.IsNullOrEmpty(groupId))
            {
                GroupChanged(this, new JEventArgs<string>(groupId));

                if (ItemChanged != null&&!string.IsNullOrEmpty(itemId))
                {
                    // The item id goes first in the array: JumpTo("Market", "KLine") sends
                    // {"KLine", "Market"}.
                    ItemChanged(this, new JEventArgs<string[], Target>(new string[] { itemId, groupId }, target));
                }
            }
        }

        /// <summary>
        /// 跳转到功能项
        /// </summary>
        /// <param name="fn"></param>
        public void JumpTo(FN fn) 
        {
            // Each listed value jumps to the Market group with an item of the same name; any other
            // FN value does nothing.
            switch (fn)
            {
                case FN.Real:
                    JumpTo("Market", "Real");
                    break;
                case FN.KLine:
                    JumpTo("Market", "KLine");
                    break;
                case FN.QuoteBoard:
                    JumpTo("Market", "QuoteBoard");
                    break;
                case FN.TradeTicker:
                    JumpTo("Market", "TradeTicker");
                    break;
                case FN.XStk:
                    JumpTo("Market", "XStk");
                    break;
            }
        }

        /// <summary>
        /// 快速跳转到功能项
        /// </summary>
        /// <param name="fn"></param>
        public void QuickTo(Fn fn)
        {
            // Function-key dispatch. F9 is accepted but does nothing, and values not listed are
            // ignored.
            switch (fn)
            {
                case Fn.F1:
                    JumpTo("Market", "TradeTicker");
                    break;
                case Fn.F2:
                    JumpTo("PersonalShare", null);
                    break;
                case Fn.F3:
                    JumpTo("Market", "SZZS");
                    break;
                case Fn.F4:
                    JumpTo("Market", "SZCZ");
                    break;
                case Fn.F5:
                    // F5 toggles between the Real and KLine views; with no view recorded yet it
                    // opens Real, and any other recorded view type leaves F5 doing nothing.
                    if (AnalysisGraphicsType == BRITEZA.XTrend.Common.AnalysisGraphicsType.UnKnown)
                    {
                        JumpTo(FN.Real);
                    }
                    else if (AnalysisGraphicsType == BRITEZA.XTrend.Common.AnalysisGraphicsType.Real)
                    {
                        JumpTo(FN.KLine);
                    }
                    else if (AnalysisGraphicsType == BRITEZA.XTrend.Common.AnalysisGraphicsType.KLine)
                    {
                        JumpTo(FN.Real);
                    }
                    break;
                case Fn.F6:
                    JumpTo("Market","SelfQuote");
                    break;
                case Fn.F7:
                    JumpTo(FN.XStk);
                    break;
                case Fn.F8:
                    // F8 only applies in the KLine view. The return has the same effect as a
                    // break, since nothing follows the switch.
                    if (AnalysisGraphicsType != BRITEZA.XTrend.Common.AnalysisGraphicsType.KLine) return;
                    if (KLinePeriodsChanging != null)
                    {
                        KLinePeriodsChanging(this, EventArgs.Empty);
                    }
                    break;
                case Fn.F9:
                    break;
                case Fn.F10:
                    // 个股档案 V5.1
                    JumpTo("Market", "StockF10");
                    break;
            }
        }

        /// <summary>
        /// Stays null until the container assigns it through the write-only property below; the
        /// "92"–"98" commands call it.
        /// </summary>
        TechAnalysisController techAnalysisController = null;

        [BRITEZA.RENRILIN.IoC.CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set { techAnalysisController = value; }
        }

        #region 内部公路命令转换入口

        /// <summary>
        /// 命令转换（Decisions发过来的命令）
        /// </summary>
        /// <param name="cmd"></param>
        public void QuickTo(string cmd)
        {
            // Command strings map as follows. "01"–"10" go to F1–F10, and "11" and "12" are
            // no-ops. "61"–"84" go to board items, "92"–"98" to K-line periods, and "1"–"4", "666"
            // and "999" to quote lists. Unmatched strings are ignored. Matching is exact, so "1"
            // and "01" lead to different places.
            switch (cmd)
            {
                // 功能
                case "01":
                    QuickTo(Fn.F1);
                    break;
                case "02":
                    QuickTo(Fn.F2);
                    break;
                case "03":
                    QuickTo(Fn.F3);
                    break;
                case "04":
                    QuickTo(Fn.F4);
                    break;
                case "05":
                    QuickTo(Fn.F5);
                    break;
                case "06":
                    QuickTo(Fn.F6);
                    break;
                case "07":
                    QuickTo(Fn.F7);
                    break;
                case "08":
                    QuickTo(Fn.F8);
                    break;
                case "09":
                    QuickTo(Fn.F9);
                    break;
                case "10":
                    QuickTo(Fn.F10);
                    break;
                // 保留
                case "11":
                    break;
                case "12":
                    break;
                // 板块
                case "61":
                    JumpTo("Market", "SH61");
                    break;
                case "62":
                    JumpTo("Market", "SH62");
                    break;
                case "63":
                    JumpTo("Market", "SZ61");
                    break;
                case "64":
                    JumpTo("Market", "SZ62");
                    break;
                case "81":
                    JumpTo("Market", "SH81");
                    break;
                case "82":
                    JumpTo("Market", "SH82");
                    break;
                case "83":
                    JumpTo("Market", "SZ81");
                    break;
                case "84":
                    JumpTo("Market", "SZ82");
                    break;
                // KLINE
                case "92":
                    // Each period command is dropped unless the recorded view is KLine. Unlike F8,
                    // it calls the controller directly instead of raising KLinePeriodsChanging.
                    if (AnalysisGraphicsType != BRITEZA.XTrend.Common.AnalysisGraphicsType.KLine) return;
                    techAnalysisController.ChangeKLinePeriods(KLineDatePeriods.Min60);
                    break;
                case "93":
                    if (AnalysisGraphicsType != BRITEZA.XTrend.Common.AnalysisGraphicsType.KLine) return;
                    techAnalysisController.ChangeKLinePeriods(KLineDatePeriods.Min5);
                    break;
                case "94":
                    if (AnalysisGraphicsType != BRITEZA.XTrend.Common.AnalysisGraphicsType.KLine) return;
                    techAnalysisController.ChangeKLinePeriods(KLineDatePeriods.Min15);
                    break;
                case "95":
                    if (AnalysisGraphicsType != BRITEZA.XTrend.Common.AnalysisGraphicsType.KLine) return;
                    techAnalysisController.ChangeKLinePeriods(KLineDatePeriods.Min30);
                    break;
                case "96":
                    if (AnalysisGraphicsType != BRITEZA.XTrend.Common.AnalysisGraphicsType.KLine) return;
                    techAnalysisController.ChangeKLinePeriods(KLineDatePeriods.Day);
                    break;
                case "97":
                    if (AnalysisGraphicsType != BRITEZA.XTrend.Common.AnalysisGraphicsType.KLine) return;
                    techAnalysisController.ChangeKLinePeriods(KLineDatePeriods.Week);
                    break;
                case "98":
                    if (AnalysisGraphicsType != BRITEZA.XTrend.Common.AnalysisGraphicsType.KLine) return;
                    techAnalysisController.ChangeKLinePeriods(KLineDatePeriods.Month);
                    break;
                // 个股
                case "1":
                    JumpTo("Market", "SHAQuote");
                    break;
                case "2":
                    JumpTo("Market", "SHBQuote");
                    break;
                case "3":
                    JumpTo("Market", "SZAQuote");
                    break;
                case "4":
                    JumpTo("Market", "SZBQuote");
                    break;
                case "666":
                    JumpTo("Market", "ZZIndexQuote");
                    break;
                case "999":
                    JumpTo("Market", "SHIndexQuote");
                    break;
            }
        }
        #endregion

        /// <summary>
        /// The value lives in the work item's State rather than in a field, so any code holding
        /// that work item reads the same value.
        /// </summary>
        public AnalysisGraphicsType AnalysisGraphicsType
        {
            get
            {
                object obj= base.WorkItem.State["_analysisGraphicsType"];
                // A missing entry reads as UnKnown, which makes F5 open Real.
                if (obj == null) return AnalysisGraphicsType.UnKnown;
                return (AnalysisGraphicsType)obj;
            }
            set
            {
                object obj = base.WorkItem.State["_analysisGraphicsType"];
                // The value is stored and AnalysisGraphicsTypeChanged raised only on an actual
                // change. With nothing stored, setting KLine stores it and raises the event once;
                // setting KLine again finds an equal boxed value and does nothing.
                if (obj == null || !obj.Equals(value))
                {
                    base.WorkItem.State["_analysisGraphicsType"] = value;
                    if (AnalysisGraphicsTypeChanged != null)
                    {
                        AnalysisGraphicsTypeChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
    }
}
