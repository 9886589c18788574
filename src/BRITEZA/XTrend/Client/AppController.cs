/*
 * Acts as the application's central controller: command handlers bound by name through
 * CommandHandler attributes open views, dialogs and tool windows, and event publications broadcast
 * to subscribers in the same work item. Navigation into the main workspace goes through Entry,
 * which records the menu id on the AppWorkItem, closes the active smart part and then picks a path
 * by target type. Views and forms are cached in WorkItem.Items under fixed string keys and reused
 * on later calls; the Show overloads also replace a cached form that has been disposed. Quote
 * refreshes do not call the services directly but raise StockQuoteAutoRequest once for each
 * visible quote view.
 */
using System;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.Commands;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.RENRILIN.MVC.Collections;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Common.QuickWin;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.FS;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// Derives from Controller, so WorkItem, State and the command and event wiring come from the
    /// base; members read and write the shared work item and Custom.Data, and the only own state is
    /// the injected link controller.
    /// </summary>
    public class AppController : Controller
    {
        /// <summary>
        /// Set only through the write-only LinkController property and handed to QWWPLZView forms
        /// in the single-argument Show overload; it stays null until the property is assigned.
        /// </summary>
        private LinkController linkController;
        //深度栏目导航栏菜单ID
        private const string NaviPage = "_Navi";
        //金融超市也导航栏菜单ID
        private const string firstPage = "_FirstNavi";
        /// <summary>
        /// Raised by OnLogin just before the login dialog is shown modally, and only when that
        /// dialog is not already visible.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/Account/Entry", PublicationScope.WorkItem)]
        public event EventHandler EntryAccount;

        /// <summary>
        /// Raised by OnFlash after the local data lists of every exchange are loaded and the
        /// category has been reset, so subscribers see loaded data.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/InitData/InitLocalData", PublicationScope.WorkItem)]
        public event EventHandler InitLocalData;

        /// <summary>
        /// Raised by Entry with the menu id, after a View or MVView target has been shown in the
        /// main workspace.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/EntryModule", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<string>> EntryModule;

        /// <summary>
        /// Raised by CloseActiveSmartPart with the outgoing smart part as data, before that part is
        /// disabled.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/CloseView", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<object>> CloseView;

        /// <summary>
        /// Raised when a view is first created: by Entry for a new MVView and by each Show overload
        /// when it creates or recreates a form. Reused instances do not raise it again.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/InitView", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<Target>> InitView;
        /// <summary>
        /// Entry view
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/EntryView", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<Target>> EntryView;
        /// <summary>
        /// Init Navi data
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/InitNavi", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<Target, bool>> InitNavi;


        /// <summary>
        /// request
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<object>> StockQuoteAutoRequest;

        /// <summary>
        /// Forwards the flag to subscribers of the TimerEnabled topic; with no subscriber the call
        /// does nothing.
        /// </summary>
        public void setTimer(bool enable)
        {
            if (Timer_Resp != null)
                Timer_Resp.Invoke(this, new JEventArgs<bool>(enable));
        }
        /// <summary>
        /// refresh
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/StockQuoteView/Refresh", PublicationScope.WorkItem)]
        public event EventHandler Refresh;



        /// <summary>
        /// Raised by OnAddStkK only when at least one new security joined the overlay list, and
        /// always before Refresh.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/StockQuoteView/RequestPlugsData", PublicationScope.WorkItem)]
        public event EventHandler RequestPlugsData;

        /// <summary>
        /// Builds an MVView target for the news combine, passing the feed path, transform name,
        /// class and market flags as parameters, then enters it under the MarketNews menu id.
        /// </summary>
        [CommandHandler("StockNews_ToolBar")]
        public void OnStockNews_ToolBar(object sender, EventArgs e)
        {
            Target target = new Target();
            target.ID = typeof(IndividualShareNewsCombine).FullName;
            target.Type = TargetType.MVView;
            target.AddParameter("URL", "pub/rss/pubtimerss.jsp");
            target.AddParameter("XSLT", "GeGuYaoWen");
            target.AddParameter("ClassId", "100");
            target.AddParameter("IsMarket", "0");

            // The query uses the security currently selected in Custom.Data; for example a
            // SecurityID of 600000 yields stockcode=600000.
            string url = string.Format("stockcode={0}", Custom.Data.SecurityID);

            target.AddParameter("UrlSearchItem", url);
            // Entry is called with asyncNavi true; MarketNews is neither navigation id, so this
            // step is pushed onto the FN history.
            Entry("MarketNews", target);
        }

        /// <summary>
        /// Same pattern as the news handler but for the report browser; the security id is passed
        /// both raw as SearchStockCode and as a stockcode query string, with SearchItemsChanged set
        /// to 1.
        /// </summary>
        [CommandHandler("MenuReportRes_TB")]
        public void OnMenuReportRes_ToolBar(object sender, EventArgs e)
        {
            Target target = new Target();
            target.ID = typeof(ReportBrowseCombine).FullName;
            target.Type = TargetType.MVView;
            target.AddParameter("SearchItemsChanged", "1");
            target.AddParameter("SearchStockCode", Custom.Data.SecurityID);
            string url = string.Format("stockcode={0}", Custom.Data.SecurityID);
            target.AddParameter("UrlSearchItem", url);
            Entry("MenuReportRes", target);
        }

        /// <summary>
        /// Raised by every Show overload and by the SelfArg and SelfSolutiong handlers with the
        /// form they are about to display.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/Shell/AddOwnedForm", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<Form>> AddOwnedForm;

        /// <summary>
        /// Raised by OnXSDHL with empty arguments.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/ShowNav", PublicationScope.WorkItem)]
        public event EventHandler XSDHL_Resp;

        /// <summary>
        /// Carries a board key as data: OnBJBoard sends SHAQuote and MyStocks sends SelfQuote.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/BJBoard", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<string>> BJBoard_Resp;

        /// <summary>
        /// Raised only through setTimer.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/TimerEnabled", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<bool>> Timer_Resp;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/RefreshNewData", PublicationScope.WorkItem)]
        public event EventHandler RefreshNewData_Resp;

        /// <summary>
        /// Raised by WebShowDialog with the requested address, before the shared web dialog is
        /// shown.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/EntryJWebView", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<string>> EntryJWebView;

        /// <summary>
        /// Raised after a login dialog ends with OK and by OnShowApsGuid.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/ShowApsGuide", PublicationScope.WorkItem)]
        public event EventHandler ShowApsGuide;

        /// <summary>
        /// Raised by OnReqCwMd, passing on the command's own sender and arguments.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/ReqCwMd", PublicationScope.WorkItem)]
        public event EventHandler ReqCwMd;

        /// <summary>
        /// Pops twice from the FN history: the first pop discards the current entry and the second
        /// returns the entry before it, so both are removed from the history by this call.
        /// </summary>
        public FnItem PreFnItem()
        {
            ((AppWorkItem)base.WorkItem).FNs.Pop();
            return ((AppWorkItem)base.WorkItem).FNs.Pop();
        }

        /// <summary>
        /// Reads FNs.Current without removing it, unlike PreFnItem.
        /// </summary>
        public FnItem NowFnItem()
        {
            return ((AppWorkItem)base.WorkItem).FNs.Current;
        }
        /// <summary>
        /// 切换功能模块
        /// </summary>
        /// <param name="menuId"></param>
        /// <param name="target"></param>
        public void Entry(string menuId, Target target)
        {
            // Defaults asyncNavi to true; that flag only reaches subscribers through InitNavi for
            // View targets.
            Entry(menuId, target, true);
        }
        /// <summary>
        /// The main navigation path. Steps run in a fixed order: store the menu id on the work
        /// item, close the active part of mainWorkspace, stop on a null target, then dispatch by
        /// target type. Because closing comes before the null check, calling this with a null
        /// target still raises CloseView and disables the current view.
        /// </summary>
        public void Entry(string menuId, Target target, bool asyncNavi)
        {
            ((AppWorkItem)base.WorkItem).MenuId = menuId;
            // mainWorkspace must be registered on the work item, since it is read through the
            // indexer.
            IWorkspace workspace = base.WorkItem.Workspaces["mainWorkspace"];

            // Passing null as smartPart means any active part differs from it and is closed.
            CloseActiveSmartPart(workspace, null);


            if (target == null)
                return;

            // Target types not handled below end here with no action, after the old part has
            // already been closed.
            switch (target.Type)
            {
                // View targets all share one BrowserView stored under its type's full name; the
                // target's ID is not used for lookup and reaches subscribers only through
                // InitNavi.
                case TargetType.View:
                    {
                        string viewID = typeof(BrowserView).FullName;
                        BrowserView o = base.WorkItem.Items.Get<BrowserView>(viewID);
                        // Created lazily on first use and kept in Items, so later View entries
                        // reuse the same instance.
                        if (o == null)
                        {
                            o = base.WorkItem.Items.AddNew<BrowserView>(viewID);
   
                        }
                        


                        if( o != null )
                        {
                            // Shown first; InitNavi then carries the target and the asyncNavi
                            // flag, and EntryModule the menu id.
                            workspace.Show(o)   ;
                            if (o != null )
                            { 
                                // Re-enabled because CloseActiveSmartPart disables the part it
                                // closes, and a reused BrowserView may be the one disabled a
                                // moment earlier.
                                o.Visible = true;
                                o.Enabled = true;
                            }

                            if (InitNavi != null) InitNavi.Invoke(this, new JEventArgs<Target, bool>(target, asyncNavi));

                            if (EntryModule != null) EntryModule.Invoke(this, new JEventArgs<string>(menuId));
                        }
                    }
                    break;
                case TargetType.MVView:
                    {
                        // The navigation pages _Navi and _FirstNavi are kept out of the FN
                        // history; every other menu id gets an entry, including repeated entries
                        // of the same id.
                        if (menuId != firstPage && menuId != NaviPage) ((AppWorkItem)base.WorkItem).FNs.Push(new FnItem(menuId, null));

                        // Cache key is _m_view_ plus the target ID; for example an ID of A.B.View
                        // gives _m_view_A.B.View, so each view type has a single cached instance.
                        string viewID = string.Format("_m_view_{0}", target.ID)  ;
                        object view = base.WorkItem.Items.Get(viewID);
                        if (view == null)
                        {
                            // The type is resolved by full name across every loaded assembly and
                            // the first assembly defining it wins. If none defines it, view stays
                            // null and nothing is shown, although the history push and the close
                            // have already happened.
                            Assembly[] allAssembly = AppDomain.CurrentDomain.GetAssemblies();

                            foreach (Assembly asm in allAssembly)
                            {
                                Type tempType = asm.GetType(target.ID);
                                if (tempType != null)
                                {
                                    view = base.WorkItem.Items.AddNew(tempType, viewID);

                                    // InitView fires only here, on creation, so subscribers set a
                                    // view up once rather than on each entry.
                                    if (InitView != null)
                                    {
                                        InitView.Invoke(this, new JEventArgs<Target>(target));
                                    }
                                    break;
                                }
                            }

                        }
                        if (view != null)
                        { 
                                // Known view types get this controller injected on every entry;
                                // advGGTX then starts loading with GOIE, and advGMT loads the
                                // address read from the target's url parameter.
                                if(target.ID == typeof(advGGTX).FullName)
                                {

                                    ((advGGTX)view).AppController = this;
                                    ((advGGTX)view).GOIE() ;
                                }
                                else
                                if (target.ID == typeof(advCYTM).FullName)
                                {
                                    ((advCYTM)view).AppController = this;
                                }
                                else
                                if (target.ID == typeof(advGMT).FullName)
                                {
                                    ((advGMT)view).AppController = this;
                                    ((advGMT)view).GoUrl(target.GetPropertyValue("url"));
                                }
                                else
                                if (target.ID == typeof(advRDJC).FullName)
                                {
                                    ((advRDJC)view).AppController = this;
                                }
                                else
                                    if (target.ID == typeof(advXGSC).FullName)
                                    {
                                        ((advXGSC)view).AppController = this;
                                    }
                                    else
                                    if (target.ID == typeof(advStockPool).FullName)
                                    {
                                        ((advStockPool)view).AppController = this;
                                    }
                                    else
                                    if (target.ID == typeof(advCWFX).FullName)
                                    {
                                        ((advCWFX)view).AppController = this;

                                    }
                                    else
                                        if (target.ID == typeof(BRITEZA.XTrend.Common.QuickWin.StrategyPick).FullName)
                                        {
                                            ((BRITEZA.XTrend.Common.QuickWin.StrategyPick)view).AppController = this;
                                        }
                                        else if (target.ID == typeof(SHHome).FullName)
                                        {
                                            ((SHHome)view).AppController = this;
                                        }
                            // Injection above precedes Show, so these views hold the controller
                            // reference when they are displayed.
                            workspace.Show(view)   ;

                            // Only Control views are re-enabled here, again undoing the disable
                            // done by CloseActiveSmartPart; other smart parts are shown as they
                            // are.
                            if (view is Control)
                            {
                                ((Control)view).Visible = true;
                                ((Control)view).Enabled = true;
                            }

                            // EntryView fires on every entry, both for new and reused views,
                            // unlike InitView.
                            if (EntryView != null)
                            {
                                EntryView.Invoke(this, new JEventArgs<Target>(target));
                            }

                            if (EntryModule != null) EntryModule.Invoke(this, new JEventArgs<string>(menuId));
                        }
                    }
                    break;
                // Dialog targets reuse one WebView under _view_webViewDialog, clearing any
                // existing instance first. EntryView carries the target to subscribers, then
                // ShowDialog blocks until the dialog closes.
                case TargetType.DialogView:
                    {
                        string viewID = "_view_webViewDialog";
                        WebView o = base.WorkItem.Items.Get<WebView>(viewID);
                        if (o != null)
                        {
                            o.Clear();
                        }
                        if (o == null)
                        {
                            o = base.WorkItem.Items.AddNew<WebView>(viewID);
                        }
                        if (EntryView != null)
                        {
                            EntryView.Invoke(this, new JEventArgs<Target>(target));
                        }
                        o.ShowDialog();
                    }
                    break;
                // target.ID must name a command registered on the work item; the command runs
                // synchronously.
                case TargetType.Command:
                    base.WorkItem.Commands[target.ID].Execute();
                    break;
            }
        }

        /// <summary>
        /// Closes the workspace's active part unless it is the given smartPart. Closing here means
        /// raising CloseView for subscribers and disabling the part if it is a Control; the part
        /// stays in the workspace and in Items, which is how Entry can reuse and re-enable it
        /// later.
        /// </summary>
        private void CloseActiveSmartPart(IWorkspace workspace, object smartPart)
        {
            if (workspace.ActiveSmartPart != null
            && workspace.ActiveSmartPart != smartPart)
            {
                if (CloseView != null)
                {
                    CloseView.Invoke(this, new JEventArgs<object>(workspace.ActiveSmartPart));
                }
                if (workspace.ActiveSmartPart is Control)
                {
                    ((Control)workspace.ActiveSmartPart).Enabled = false;
                }


            }
        }
        /// <summary>
        /// 初始化 大盘
        /// </summary>
        public void RequestMarketOverview()
        {
            // The quote service and the QuickWin service each get overview requests for both
            // exchange constants, ExchangeOfSHA and ExchangeOfSZA.
            IStockQuote svs = base.WorkItem.Services.Get<IStockQuote>();
            svs.RequestMarketOverview(Const.ExchangeOfSHA);
            svs.RequestMarketOverview(Const.ExchangeOfSZA);

            IQuickWin q = base.WorkItem.Services.Get<IQuickWin>();
            q.RequestMarketOverview(Const.ExchangeOfSHA);
            q.RequestMarketOverview(Const.ExchangeOfSZA);


            // Six index securities are requested in one batch, each code paired with its exchange
            // constant: two on ExchangeOfSHA and four on ExchangeOfSZA.
            List<SecurityData> list = new List<SecurityData>();
            list.Add(new SecurityData(Const.ExchangeOfSHA, "000001"));
            list.Add(new SecurityData(Const.ExchangeOfSZA, "399001"));
            list.Add(new SecurityData(Const.ExchangeOfSZA, "399006"));
            list.Add(new SecurityData(Const.ExchangeOfSZA, "399300"));
            list.Add(new SecurityData(Const.ExchangeOfSZA, "399005"));
            list.Add(new SecurityData(Const.ExchangeOfSHA, "000903"));

            svs.RequestMineIndexOverView(list);

        }
        /// <summary>
        /// 初始化 个股
        /// </summary>
        public void RequestStockQuoteData()
        {
            IStockQuote quoteSvs = this.WorkItem.Services.Get<IStockQuote>();
            IQuickWin quoteqwSvs = this.WorkItem.Services.Get<IQuickWin>();


            // Nothing is requested when no subscriber exists. Otherwise the event fires once per
            // quote view found below, each time with that view as data, so one call can raise it
            // up to five times.
            if (StockQuoteAutoRequest != null)
            {
                // When the main workspace shows the shared BrowserView, the quote target is
                // whatever is active in subWorkspace instead; that data can be null if
                // subWorkspace has no active part.
                if (base.WorkItem.Workspaces["mainWorkspace"].ActiveSmartPart is BrowserView)
                {
                    StockQuoteAutoRequest.Invoke(this, new JEventArgs<object>(base.WorkItem.Workspaces["subWorkspace"].ActiveSmartPart));
                }
                else
                {
                    StockQuoteAutoRequest.Invoke(this, new JEventArgs<object>(base.WorkItem.Workspaces["mainWorkspace"].ActiveSmartPart));
                }


                // l2AccountFifty is checked with Contains first, so a work item without that
                // workspace simply skips this step.
                if (base.WorkItem.Workspaces.Contains("l2AccountFifty")
                    && base.WorkItem.Workspaces["l2AccountFifty"].ActiveSmartPart
                    is L2AccountFiftyView)
                {
                    StockQuoteAutoRequest.Invoke(this, new JEventArgs<object>(base.WorkItem.Workspaces["l2AccountFifty"].ActiveSmartPart));
                }

                // The three tool windows are looked up by the same keys their command handlers
                // pass to Show, and count only when they have been created and are visible.
                L2TotalView l2tv = base.WorkItem.Items.Get<L2TotalView>("_view_L2Total");
                if (l2tv != null && l2tv.Visible)
                {
                    StockQuoteAutoRequest.Invoke(this, new JEventArgs<object>(l2tv));
                }

                L2ScanView scanView = base.WorkItem.Items.Get<L2ScanView>("_view_L2Scan");
                if (scanView != null && scanView.Visible)
                {
                    StockQuoteAutoRequest.Invoke(this, new JEventArgs<object>(scanView));
                }

                StockPoolView pv = base.WorkItem.Items.Get<StockPoolView>("_view_StockPool");
                if (pv != null && pv.Visible)
                {
                    StockQuoteAutoRequest.Invoke(this, new JEventArgs<object>(pv));
                }




            }
        }


        /// <summary>
        /// Sends request 50051 to QuickWin with fixed arguments; none are taken from the current
        /// selection.
        /// </summary>
        public void Requeststockpool()
        {
            IQuickWin quoteSvs = this.WorkItem.Services.Get<IQuickWin>();
            quoteSvs.Request50051(0, "000000", 91500, -1);
        }


        /// <summary>
        /// 设置授权状态
        /// </summary>
        /// <param name="n"></param>
        public void SetAuthenicatedStatus(int n)
        {
            // Status comes from the quote service's IsAuthenicated flag, and Login and Logout are
            // set to opposite states: authenticated disables Login and enables Logout, and the
            // reverse otherwise.
            bool b = this.WorkItem.Services.Get<IStockQuote>().IsAuthenicated;
            this.WorkItem.Commands["Login"].Status = b ? CommandStatus.Disabled : CommandStatus.Enabled;
            this.WorkItem.Commands["Logout"].Status = b ? CommandStatus.Enabled : CommandStatus.Disabled;

            // An authenticated state sets the auto-login flag and at once requests quotes for
            // visible views; an unauthenticated state disconnects QuickWin instead.
            if (b)
            {
                XTrend.Common.Custom.Data.IsAutLogin = true;
                RequestStockQuoteData();
            }
            else
            {
                DisconnectQW();
            }
        }


        /// <summary>
        /// Connects only when QuickWin reports it is not authenticated, so repeated calls on an
        /// authenticated service do nothing beyond the check.
        /// </summary>
        public void ConnectQW()
        {
            IQuickWin quoteSvs = this.WorkItem.Services.Get<IQuickWin>();
            if (!quoteSvs.IsAuthenicated)
            {
                quoteSvs.Connect();
                XTrendConfig.Writelog("connect to quickwin");
            }
        }
        /// <summary>
        /// Skips a missing QuickWin service, and otherwise disconnects whatever its current state.
        /// </summary>
        public void DisconnectQW()
        {
            IQuickWin quoteSvs = this.WorkItem.Services.Get<IQuickWin>();
            if (quoteSvs != null)
            {
                quoteSvs.Disconnect();
                XTrendConfig.Writelog("disconnect to quickwin");
            }
        }
        /// <summary>
        /// Passes the day value unchanged to the QuickWin service.
        /// </summary>
        public void RequestWPLZ(int day)
        {
            IQuickWin quoteSvs = this.WorkItem.Services.Get<IQuickWin>();
            quoteSvs.RequestWPLZ(day);
        }
        /// <summary>
        /// Command Handle Method
        /// </summary>
        /// <param name="sender">CommandPawn instance</param>
        /// <param name="e"></param>
        [CommandHandler("PopupMessage")]
        public void OnPopupMessage(object sender, EventArgs e)
        {
            // The message list is loaded on each command; when it reports it can be shown, the
            // alarm form is built from it and the messages are marked read right after.
            InstantMessageList imList = new InstantMessageList();
            imList.LoadInstantMessages();
            if (imList.CanShow)
            {
                FrmInstantMessageAlarm f = new FrmInstantMessageAlarm(imList);
                imList.SetReaded();
            }
        }

        /// <summary>
        /// Loads the messages through LoadFromXml instead of LoadInstantMessages and shows them
        /// modally.
        /// </summary>
        [CommandHandler("ShowMessage")]
        public void OnShowMessage(object sender, EventArgs e)
        {
            InstantMessageList imList = new InstantMessageList();
            imList.LoadFromXml();
            FrmInstantMessage f = new FrmInstantMessage(imList);
            f.ShowDialog();
        }
        [CommandHandler("PSOToolbar")]
        public void OnPSOToolbar(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs only when the configured remoting host equals IPAddress.None. The user is warned,
        /// then must close the communication settings dialog with OK; any other result kills the
        /// process at once, with no normal shutdown.
        /// </summary>
        [CommandHandler("ValidateRemoting")]
        public void OnValidateRemoting(object sender, EventArgs e)
        {
            if (CustomConfig.RemotingHost.Equals(IPAddress.None))
            {
                MessageBox.Show("您的常规设置地址有误，请检查。");
                CommunicationSettingView view = base.WorkItem.Items.Get<CommunicationSettingView>("_view_communicationSetting");
                if (view == null)
                {
                    // Uses the same cache key as OnCommunicationSetting, so both handlers share
                    // one dialog instance.
                    view = base.WorkItem.Items.AddNew<CommunicationSettingView>("_view_communicationSetting");
                }
                if (view.ShowDialog() != DialogResult.OK)
                {
                    Process.GetCurrentProcess().Kill();
                }
            }
        }
        /// <summary>
        /// Shows the cached FlashView, loads the local data of every exchange, resets the category,
        /// raises InitLocalData and closes the view; any exception on the way is caught and only
        /// its message is logged.
        /// </summary>
        [CommandHandler("Flash")]
        public void OnFlash(object sender, EventArgs e)
        {
            FlashView view = base.WorkItem.Items.Get<FlashView>("_view_flash");
            if (view == null)
            {
                view = base.WorkItem.Items.AddNew<FlashView>("_view_flash");
            }
            view.Show();

            try
            {
                string path;
                // For each exchange code in Const.Exchanges three files are read from a folder
                // named after the code; for example exchange 1 gives Data\1\StaticInfo.db,
                // Data\1\FinanceInfo.db and Data\1\StockBonus.db.
                foreach (byte exchange in Const.Exchanges)
                {
                    path = string.Format("{0}\\{1}\\{2}", "Data", exchange, "StaticInfo.db");
                    Custom.Data[exchange].StaticInfoList = LocalDA.GetObject<SecurityStaticInfoList>(path, null);

                    path = string.Format("{0}\\{1}\\{2}", "Data", exchange, "FinanceInfo.db");
                    Custom.Data[exchange].FinanceInfoList = LocalDA.GetObject<SecurityFinancialInfoList>(path, null);

                    path = string.Format("{0}\\{1}\\{2}", "Data", exchange, "StockBonus.db");
                    Custom.Data[exchange].StockBonusList = LocalDA.GetObject<StockBonusList>(path, null);
                }


                // Category reset runs only once every exchange's lists are in place, and
                // InitLocalData fires after it, so subscribers see the loaded data.
                Custom.Data.ChangedCategory(0, BRITEZA.XTrend.Data.CategoryType.Empty, null,
                    new ZLibOutputDelegate(BRITEZA.XTrend.Services.ZLibCommon.Output));
                // InitLocalData is raised for subscribers. A missing subscriber is only logged.
                if (InitLocalData == null)
                    Custom.Writelog("InitLocalData 为null");
                else
                    InitLocalData.Invoke(this, EventArgs.Empty);
                view.Close();

            }
            catch (Exception e1 )
            {
                Custom.Writelog(e1.Message);
            }


        }

        [CommandHandler("Login")]
        public void OnLogin(object sender, EventArgs e)
        {

            Custom.Data.IsAutLogin = false;

            // The login view is cached under _view_login and gets this controller on each call. If
            // it is already visible nothing more happens; otherwise EntryAccount fires, the dialog
            // runs modally, any result other than OK kills the process, and after OK ShowApsGuide
            // fires with the integer 0 as sender.
            LoginDJC view = base.WorkItem.Items.Get<LoginDJC>("_view_login");
            if (view == null)
            {
                view = base.WorkItem.Items.AddNew<LoginDJC>("_view_login");
            }
            view.AppController = this;

            if (!view.Visible)
            {
                if (EntryAccount != null)
                {
                    EntryAccount.Invoke(this, EventArgs.Empty);
                }
                if (view.ShowDialog() != DialogResult.OK)
                {
                    Process.GetCurrentProcess().Kill();
                }
                if (ShowApsGuide != null) ShowApsGuide.Invoke(0, e);
            }
        }

        [CommandHandler("UserAccount")]
        public void OnUserAccount(object sender, EventArgs e)
        {
        }

        [CommandHandler("Exit")]
        public void OnExit(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Clears auto-login and disconnects only the quote service; QuickWin is disconnected by
        /// SetAuthenicatedStatus when that runs in the unauthenticated state.
        /// </summary>
        [CommandHandler("Logout")]
        public void OnLogout(object sender, EventArgs e)
        {
            Custom.Data.IsAutLogin = false;
            this.WorkItem.Services.Get<IStockQuote>().Disconnect();
        }


        [CommandHandler("QA")]
        public void OnQA(object sender, EventArgs e)
        {
            Form f = new QAView();
            f.Text = "客服";
            f.ShowDialog();
        }

        /// <summary>
        /// The identity comes from work-item state through an as cast, so the form receives null
        /// when State holds no Identity under that key.
        /// </summary>
        [CommandHandler("Alternate")]
        public void OnAlternate(object sender, EventArgs e)
        {
            UserComplaintContent f = new UserComplaintContent(WorkItem.State["Identity"] as Identity,
                WorkItem.Services.Get<RemotingService>());
            f.ShowDialog();
        }

        [CommandHandler("StockPicking")]
        public void onStockPicking(object sender, EventArgs e)
        {
            FrmTenSelectedStockAndHSIndex f = new FrmTenSelectedStockAndHSIndex(WorkItem.Services.Get<RemotingService>());
            f.Show(f.FindForm().Owner);
        }

        [CommandHandler("Account")]
        public void OnAccount(object sender, EventArgs e)
        {
            MessageBox.Show("Account");
        }
        /// <summary>
        /// Shown modally only when not already visible, so a repeat call while it is open does
        /// nothing.
        /// </summary>
        [CommandHandler("ReportDownLoadManage")]
        public void OnReportDownLoadManage(object sender, EventArgs e)
        {


            DownloadManager d = base.WorkItem.Items.Get<DownloadManager>("_view_ReportDownLoadManage");
            if (d == null)
            {
                d = base.WorkItem.Items.AddNew<DownloadManager>("_view_ReportDownLoadManage");
            }
            if (!d.Visible)
            {
                d.ShowDialog();
            }

        }

        /// <summary>
        /// Enters IndexNaviView under the _Navi id, which Entry keeps out of the FN history.
        /// </summary>
        [CommandHandler("Navigation")]
        public void OnNavigation(object sender, EventArgs e)
        {
            Entry(NaviPage, new BRITEZA.XTrend.Common.Target(typeof(IndexNaviView).FullName));

        }

        /// <summary>
        /// Enters SHHome under _FirstNavi, so no history entry is pushed; Entry injects this
        /// controller into the SHHome view.
        /// </summary>
        [CommandHandler("FirstPage")]
        public void Onboyi(object sender, EventArgs e)
        {
            Target target = new Target(typeof(SHHome).FullName);


            Entry(firstPage, target);
        }
        [CommandHandler("XSDHL")]
        public void OnXSDHL(object sender, EventArgs e)
        {
            // Raised with empty arguments; the handler only relays the command to the ShowNav
            // topic.
            if (XSDHL_Resp != null) XSDHL_Resp.Invoke(this, EventArgs.Empty);
        }
        [CommandHandler("BJBoard")]
        public void OnBJBoard(object sender, EventArgs e)
        {
            // Relays the command to the BJBoard topic with the SHAQuote key.
            if (BJBoard_Resp != null) BJBoard_Resp.Invoke(this, new JEventArgs<string>("SHAQuote"));
        }
        [CommandHandler("SHGG")]
        public void OnSHGG(object sender, EventArgs e)
        {
            // Builds a new WebView on every call from the InformationNotice resource string plus a
            // page name, at a fixed 726 by 620 size; OnSZGG differs only in page and caption.
            WebView w = new WebView(Resx.GetObject<string>("InformationNotice") + "IndexSH.aspx");
            w.Width = 726;
            w.Height = 620;
            w.Text = "上海证券交易所公告";
            w.ShowDialog();

        }

        [CommandHandler("SZGG")]
        public void OnSZGG(object sender, EventArgs e)
        {
            WebView w = new WebView(Resx.GetObject<string>("InformationNotice") + "Index.aspx");
            w.Width = 726;
            w.Height = 620;
            w.Text = "深圳证券交易所公告";
            w.ShowDialog();

        }
        [CommandHandler("DownLoadData")]
        public void OnDownLoadData(object sender, EventArgs e)
        {
            // On first creation the form's KLine progress object is also registered in Items under
            // _view_downLoadKLineProgress; this happens only once, together with the form.
            FrmDataManage f = base.WorkItem.Items.Get<FrmDataManage>("_view_downLoadData");
            if (f == null)
            {
                f = base.WorkItem.Items.AddNew<FrmDataManage>("_view_downLoadData");
                base.WorkItem.Items.Add(f.GetKLineProgress, "_view_downLoadKLineProgress");
            }
            f.ShowDialog();
        }

        [CommandHandler("ColorPlan")]
        public void OnColorPlan(object sender, EventArgs e)
        {
            // Same lazy pattern as the other settings dialogs: get the cached dialog by key,
            // create it on first use, show it modally.
            FrmFrameConfig f = base.WorkItem.Items.Get<FrmFrameConfig>("_view_colorplan");
            if (f == null)
            {
                f = base.WorkItem.Items.AddNew<FrmFrameConfig>("_view_colorplan");
            }
            f.ShowDialog();
        }

        [CommandHandler("SystemSetting")]
        public void OnSystemSetting(object sender, EventArgs e)
        {
            SystemSettingView view = base.WorkItem.Items.Get<SystemSettingView>("_view_systemSetting");
            if (view == null)
            {
                // Created under _view_systemSetting on first use and shown modally on every call.
                view = base.WorkItem.Items.AddNew<SystemSettingView>("_view_systemSetting");
            }
            view.ShowDialog();
        }

        [CommandHandler("CommunicationSetting")]
        public void OnCommunicationSetting(object sender, EventArgs e)
        {
            // Shares _view_communicationSetting with OnValidateRemoting, so a dialog created there
            // is reused here.
            CommunicationSettingView view = base.WorkItem.Items.Get<CommunicationSettingView>("_view_communicationSetting");
            if (view == null)
            {
                view = base.WorkItem.Items.AddNew<CommunicationSettingView>("_view_communicationSetting");
            }

            view.ShowDialog();
        }

        [CommandHandler("InfoLMR")]
        public void OnInfoLMR(object sender, EventArgs e)
        {
            // Created under _view_infoLMR on first use and shown modally on every call.
            FrmNewsMineSet f = base.WorkItem.Items.Get<FrmNewsMineSet>("_view_infoLMR");
            if (f == null)
            {
                f = base.WorkItem.Items.AddNew<FrmNewsMineSet>("_view_infoLMR");
            }

            f.ShowDialog();
        }

        [CommandHandler("HelpAbout")]
        public void OnHelpAbout(object sender, EventArgs e)
        {
            // Created under _view_about on first use and shown modally on every call.
            AboutView view = base.WorkItem.Items.Get<AboutView>("_view_about");
            if (view == null)
            {
                view = base.WorkItem.Items.AddNew<AboutView>("_view_about");
            }
            view.ShowDialog();
        }
        [CommandHandler("UserManual")]
        public void OnUserManual(object sender, EventArgs e)
        {
            // Opens help.chm from the startup folder with the shell's default handler; if the file
            // is missing nothing happens.
            string helpFile = Path.Combine(System.Windows.Forms.Application.StartupPath, "help.chm");
            if (File.Exists(helpFile))
            {
                Process.Start(helpFile);
            }
        }

        [CommandHandler("BRITEZAWebSite")]
        public void OnBRITEZAWebSite(object sender, EventArgs e)
        {
            // The Site resource string is handed to Process.Start, so the shell opens it with its
            // default handler; OnBRITEZAForum does the same with Forum.
            Process.Start(Resx.GetObject<string>("Site"));
        }

        [CommandHandler("BRITEZAForum")]
        public void OnBRITEZAForum(object sender, EventArgs e)
        {
            Process.Start(Resx.GetObject<string>("Forum"));
        }
        [CommandHandler("AddStkK")]
        public void OnAddStkK(object sender, EventArgs e)
        {
            // The picker returns the chosen securities in IDs; when IDs is null after the dialog,
            // nothing changes.
            FrmSecurityIDsPicker f = new FrmSecurityIDsPicker();
            f.ShowDialog();
            if (f.IDs != null)
            {
                // The limit is six overlay entries in total, counted before duplicates are
                // filtered; for example four already overlaid plus three picked gives 7 and is
                // refused with a warning.
                if (f.IDs.Length + Custom.SecurityPlugs.Count > 6)
                {
                    string msg = "最多只能叠加6只股票（包括大盘指数）。";
                    MessageBox.Show(msg, "叠加品种", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (Custom.SecurityPlugs.Count == 6 && f.IDs.Length > 0)
                {
                    MessageBox.Show("叠加股票数已达上限，不能继续叠加！", "叠加品种", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    #region Pros Plus
                    // Remembers the count so the refresh events fire only when something was
                    // actually added.
                    int baseNums = Custom.SecurityPlugs.Count;

                    foreach (SecurityData itemData in f.IDs)
                    {
                        // An item is skipped when an entry with the same exchange and id is
                        // already listed, unless the item is the currently displayed security:
                        // then the predicate is false and the item is added even if already
                        // listed.
                        bool bln = Custom.SecurityPlugs.Exists(delegate(SecurityData sd)
                        { return sd.SecurityExchange.Equals(itemData.SecurityExchange) &&
                            (sd.SecurityID.Equals(itemData.SecurityID) &&
                             (itemData.SecurityExchange != Custom.Data.SecurityExchange ||
                            itemData.SecurityID != Custom.Data.SecurityID)); });
                        if (!bln)
                        {
                            Custom.SecurityPlugs.Add(itemData);
                        }

                    }

                    // RequestPlugsData is raised before Refresh, so data for the new overlays is
                    // requested before views are told to redraw.
                    if (Custom.SecurityPlugs.Count > baseNums)
                    {
                        if (RequestPlugsData != null)
                        {
                            RequestPlugsData.Invoke(this, EventArgs.Empty);
                        }

                        if (Refresh != null)
                        {
                            Refresh.Invoke(this, EventArgs.Empty);
                        }
                    }



                    #endregion
                }


            }
        }
        [CommandHandler("BKType")]
        public void OnBKType(object sender, EventArgs e)
        {

            // Single-argument Show: GroupOfStockFrm is created or reused, passed to AddOwnedForm,
            // then shown or restored and focused.
            this.Show<GroupOfStockFrm>("groupOfStock");


        }
        [CommandHandler("AddMyStk")]
        public void OnAddMyStk(object sender, EventArgs e)
        {
            // Inserts into the user's remote pool with an empty first argument, the user id from
            // State, and the current security's id, symbol and exchange code.
            bool bln = base.WorkItem.Services.Get<RemotingService>().GetSchemaSelector().InsertStockPoolByUser(string.Empty,
                (base.State["Identity"] as Identity).UserID,
                Custom.Data.SecurityID,
                Custom.Data.SED.CurrentStaticInfo.Symbol,
                (int)Custom.Data.SecurityExchange);

            // False is treated as the stock already being in the pool; the handler warns and
            // returns without reloading the local list.
            if (!bln)
            {
                MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                return;
            }
            // Both branches end with DefineSecurityData holding exactly the rows returned for the
            // user, and the null branch only creates the list first. Column 3 is read as the
            // exchange byte and column 1 as the security id; Convert.ToByte throws on a value
            // outside 0 to 255.
            if (null == Custom.Data.DefineSecurityData)
            {
                Custom.Data.DefineSecurityData = new List<SecurityData>();
                System.Data.DataTable table =
                      base.WorkItem.Services.Get<RemotingService>().GetSchemaSelector().GetStockPoolByUser((base.State["Identity"] as Identity).UserID);

                foreach (System.Data.DataRow dr in table.Rows)
                {
                    Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                }
            }
            else
            {
                Custom.Data.DefineSecurityData.Clear();
                System.Data.DataTable table =
                      base.WorkItem.Services.Get<RemotingService>().GetSchemaSelector().GetStockPoolByUser((base.State["Identity"] as Identity).UserID);

                foreach (System.Data.DataRow dr in table.Rows)
                {
                    Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                }
            }
            MessageBox.Show("成功加入自选股");
        }
        /// <summary>
        /// Reloads the user's pool into DefineSecurityData without inserting anything, with the
        /// same column mapping as OnAddMyStk and no message.
        /// </summary>
        [CommandHandler("AddMyStk_QW")]

        public void OnAddMyStk_QW(object sender, EventArgs e)
        {
            if (null == Custom.Data.DefineSecurityData)
            {
                Custom.Data.DefineSecurityData = new List<SecurityData>();
                System.Data.DataTable table =
                      base.WorkItem.Services.Get<RemotingService>()
                      .GetSchemaSelector().GetStockPoolByUser(
                      (base.State["Identity"] as Identity).UserID);

                foreach (System.Data.DataRow dr in table.Rows)
                {
                    Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                }
            }
            else
            {
                Custom.Data.DefineSecurityData.Clear();
                System.Data.DataTable table =
                      base.WorkItem.Services.Get<RemotingService>()
                      .GetSchemaSelector().GetStockPoolByUser(
                      (base.State["Identity"] as Identity).UserID);

                foreach (System.Data.DataRow dr in table.Rows)
                {
                    Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                }
            }
        }

        /// <summary>
        /// Marked CreateNew for the container; the value is only stored, for QWWPLZView forms shown
        /// later.
        /// </summary>
        [CreateNewAttribute]
        public LinkController LinkController
        {
            set
            {
                linkController = value;
            }
        }

        /// <summary>
        /// Shared window display. The form cached under id is fetched, or created on first use, or
        /// replaced when the cached one is disposed, since a closed modeless form cannot be shown
        /// again; InitView fires with the type's full name in the last two cases. After
        /// AddOwnedForm, some types get an icon or a dependency, then the form is shown or brought
        /// back.
        /// </summary>
        private void Show<T>(string id) where T : Form
        {
            T form = base.WorkItem.Items.Get<T>(id);
            if (form == null)
            {
                form = base.WorkItem.Items.AddNew<T>(id);
                if (InitView != null)
                {
                    InitView.Invoke(this, new JEventArgs<Target>(new Target(typeof(T).FullName)));
                }
            }
            else if (form.IsDisposed)
            {
                // The disposed instance is removed before a new one is added under the same id.
                base.WorkItem.Items.Remove(form);
                form = base.WorkItem.Items.AddNew<T>(id);
                if (InitView != null)
                {
                    InitView.Invoke(this, new JEventArgs<Target>(new Target(typeof(T).FullName)));
                }
            }

            if (AddOwnedForm != null)
            {
                AddOwnedForm.Invoke(this, new JEventArgs<Form>(form));
            }

            // AGLJJLRView gets none of the per-type setup below.
            if (!(form is AGLJJLRView))
            {
                if (form is QWYZFXView || form is ZTLSView || form is JHYDView || form is QWJCView)
                {
                    form.Icon = Custom.GetFormIcon();
                }
                else if (form is frmWPLZWarning)
                {
                    (form as frmWPLZWarning).AppController = this;
                }
                else if (form is QWWPLZView)
                {
                    (form as QWWPLZView).LinkController = linkController;
                }
            }

            // A visible form is brought back instead of shown again: minimized becomes Normal,
            // then it gets focus.
            if (!form.Visible)
            {
                form.Show();
            }
            else
            {
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.Focus();
            }
        }

        /// <summary>
        /// Same create, recreate and display flow as the single-argument overload. style matters
        /// only for QWSortView, where 1 and 2 turn history selection on and 3 turns it off, and for
        /// QWSMView, where only 1 changes caption and style; the other types apply fixed settings
        /// and ignore it.
        /// </summary>
        private void Show<T>(string id, int style) where T : Form
        {
            T form = base.WorkItem.Items.Get<T>(id);
            if (form == null)
            {
                form = base.WorkItem.Items.AddNew<T>(id);
                if (InitView != null)
                {
                    InitView.Invoke(this, new JEventArgs<Target>(new Target(typeof(T).FullName)));
                }
            }
            else if (form.IsDisposed)
            {
                base.WorkItem.Items.Remove(form);
                form = base.WorkItem.Items.AddNew<T>(id);
                if (InitView != null)
                {
                    InitView.Invoke(this, new JEventArgs<Target>(new Target(typeof(T).FullName)));
                }
            }

            if (form is QWPXfrm)
            {
                (form as QWPXfrm).SetStyle(1);
                (form as QWPXfrm).SetIsSelHis(true);
                form.Icon = Custom.GetFormIcon();
            }
            else if (form is QWSPFX)
            {
                form.Icon = Custom.GetFormIcon();
            }
            else if (form is QWZLDPXfrm)
            {
                (form as QWZLDPXfrm).SetStyle(2);
                (form as QWZLDPXfrm).SetIsSelHis(true);
                form.Icon = Custom.GetFormIcon();
            }
            else if (form is QWSortView)
            {
                // Values other than 1, 2 or 3 leave the sort view's settings as they were;
                // OnZZJSort passes 3.
                switch (style)
                {
                    case 1:
                        (form as QWSortView).SetStyle(1);
                        (form as QWSortView).SetIsSelHis(true);
                        break;
                    case 2:
                        (form as QWSortView).SetStyle(2);
                        (form as QWSortView).SetIsSelHis(true);
                        break;
                    case 3:
                        (form as QWSortView).SetStyle(3);
                        (form as QWSortView).SetIsSelHis(false);
                        break;
                }
            }
            else if (form is QWJCView)
            {
            }
            else if (form is ZJLXView)
            {
                (form as ZJLXView).SetStyle(1);
            }
            else if (form is ZZJLXView)
            {
                (form as ZZJLXView).SetStyle(3);
            }
            else if (form is FYBView)
            {
                (form as FYBView).AppController = this;
            }
            else if (form is QWSMView)
            {
                if (style == 1)
                {
                    (form as QWSMView).Text = "主力盘口";
                    (form as QWSMView).setstyle(style);
                }
            }

            if (AddOwnedForm != null)
            {
                AddOwnedForm.Invoke(this, new JEventArgs<Form>(form));
            }

            if (!form.Visible)
            {
                form.Show();
            }
            else
            {
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.Focus();
            }
        }

        /// <summary>
        /// Adds an address for the two browser forms. GGTXView gets the controller and loads the
        /// address. RZRQView is laid out by style before loading: negative gives a fixed 1026 by
        /// 534 dialog without scroll bars or min and max boxes, 0 to 2 give a sizable window with
        /// scroll bars and its own caption, and larger values keep the previous layout and only
        /// load.
        /// </summary>
        private void Show<T>(string id, int style, string url) where T : Form
        {
            T form = base.WorkItem.Items.Get<T>(id);
            if (form == null)
            {
                form = base.WorkItem.Items.AddNew<T>(id);
                if (InitView != null)
                {
                    InitView.Invoke(this, new JEventArgs<Target>(new Target(typeof(T).FullName)));
                }
            }
            else if (form.IsDisposed)
            {
                base.WorkItem.Items.Remove(form);
                form = base.WorkItem.Items.AddNew<T>(id);
                if (InitView != null)
                {
                    InitView.Invoke(this, new JEventArgs<Target>(new Target(typeof(T).FullName)));
                }
            }

            if (form is GGTXView)
            {
                (form as GGTXView).AppController = this;
                (form as GGTXView).GoIE(url);
            }
            else if (form is RZRQView)
            {
                RZRQView view = form as RZRQView;
                // OnRZRQ passes -1, so the fixed dialog layout applies there.
                if (style < 0)
                {
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    form.MaximizeBox = false;
                    form.MinimizeBox = false;
                    view.Size = new System.Drawing.Size(1026, 534);
                    view.SetScrollBar(false);
                    form.Text = "融资融券";
                }
                else if (style == 0)
                {
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                    form.MaximizeBox = true;
                    form.MinimizeBox = true;
                    view.SetScrollBar(true);
                    form.Text = "快赢标准版-Themis发布平台";
                }
                else if (style == 1)
                {
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                    form.MaximizeBox = true;
                    form.MinimizeBox = true;
                    view.SetScrollBar(true);
                    form.Text = "快赢专业版-Themis发布平台";
                }
                else if (style == 2)
                {
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                    form.MaximizeBox = true;
                    form.MinimizeBox = true;
                    view.SetScrollBar(true);
                    form.Text = "快赢私募限量版-Themis发布平台";
                }
                view.GoIE(url);
            }

            if (AddOwnedForm != null)
            {
                AddOwnedForm.Invoke(this, new JEventArgs<Form>(form));
            }

            if (!form.Visible)
            {
                form.Show();
            }
            else
            {
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.Focus();
            }
        }


        [CommandHandler("InTrading")]
        public void OnInTrading(object sender, EventArgs e)
        {


            // Opens the L2 scan window under the key RequestStockQuoteData checks, so once visible
            // it receives quote requests.
            this.Show<L2ScanView>("_view_L2Scan");
        }
        [CommandHandler("L2Total")]
        public void OnL2Total(object sender, EventArgs e)
        {
            // Uses the _view_L2Total key that RequestStockQuoteData checks, so the window is
            // refreshed while visible.
            this.Show<L2TotalView>("_view_L2Total");
        }
        [CommandHandler("MyStocks")]
        public void MyStocks(object sender, EventArgs e)
        {
            // Sends SelfQuote on the board topic, where OnBJBoard sends SHAQuote.
            if (BJBoard_Resp != null) BJBoard_Resp.Invoke(this, new JEventArgs<string>("SelfQuote"));
        }
        [CommandHandler("SelfArg")]
        public void OnSelfArg(object sender, EventArgs e)
        {

            // Unlike the Show overloads, Init and AddOwnedForm run only when the form is first
            // created, and the form is shown modally on each call.
            MainFSForm f = base.WorkItem.Items.Get<MainFSForm>("_view_MainFSForm");
            if (f == null)
            {

                f = base.WorkItem.Items.AddNew<MainFSForm>("_view_MainFSForm");
                f.Init();
                if (AddOwnedForm != null)
                {
                    AddOwnedForm.Invoke(this, new JEventArgs<Form>(f));
                }
            }
            f.ShowDialog();
        }
        [CommandHandler("SelfSolutiong")]
        public void OnSelfSolutiong(object sender, EventArgs e)
        {

            // Same pattern as OnSelfArg: Init and AddOwnedForm on first creation only, modal
            // display every time.
            SLNManagement f = base.WorkItem.Items.Get<SLNManagement>("_view_SLNManagement");
            if (f == null)
            {

                f = base.WorkItem.Items.AddNew<SLNManagement>("_view_SLNManagement");
                f.Init();
                if (AddOwnedForm != null)
                {
                    AddOwnedForm.Invoke(this, new JEventArgs<Form>(f));
                }
            }
            f.ShowDialog();
        }
        [CommandHandler("QWJC")]
        public void OnQWJC(object sender, EventArgs e)
        {
            // Shows DJCQWJCView under _view_QWJC, a different type and key from the QWJCView
            // opened by OnJCSort.
            this.Show<DJCQWJCView>("_view_QWJC");
        }
        [CommandHandler("QWSort")]
        public void OnQWSort(object sender, EventArgs e)
        {
            // Show gives QWPXfrm style 1 and history selection whatever value is passed here.
            this.Show<QWPXfrm>("_view_qwpx", 1);

        }
        [CommandHandler("ZLDSort")]
        public void OnZLDSort(object sender, EventArgs e)
        {
            // Show gives QWZLDPXfrm style 2 and history selection whatever value is passed here.
            this.Show<QWZLDPXfrm>("_view_zldsort", 2);

        }
        [CommandHandler("ZZJSort")]
        public void OnZZJSort(object sender, EventArgs e)
        {
            // Style 3 makes Show set the sort view's style to 3 and turn history selection off.
            this.Show<QWSortView>("_view_sort", 3);
        }
        [CommandHandler("JCSort")]
        public void OnJCSort(object sender, EventArgs e)
        {
            // QWJCView gets the form icon in the single-argument Show.
            this.Show<QWJCView>("_view_jc");
        }
        [CommandHandler("AInFlow")]
        public void OnAInFlow(object sender, EventArgs e)
        {
            // AGLJJLRView is the one type Show leaves without any per-type setup.
            this.Show<AGLJJLRView>("_view_agljjlr");
        }
        [CommandHandler("MarketFunsFlow")]
        public void OnMarketFunsFlow(object sender, EventArgs e)
        {
            // Show gives ZJLXView style 1 regardless of this argument.
            this.Show<ZJLXView>("_view_hyzjlx", 1);

        }
        [CommandHandler("QZFunsFlow")]
        public void OnQZFunsFlow(object sender, EventArgs e)
        {
            // Show gives ZZJLXView style 3 regardless of this argument.
            this.Show<ZZJLXView>("_view_zzjlx", 3);
        }
        [CommandHandler("QWFYB")]
        public void OnQWFYB(object sender, EventArgs e)
        {
            // FYBView receives this controller in Show; the style value is not used for it.
            this.Show<FYBView>("_view_fyb", 1);
        }
        [CommandHandler("MarketGraph")]
        public void OnMarketGraph(object sender, EventArgs e)
        {
            this.Show<QWLPView>("_view_lp");
        }
        [CommandHandler("JGTSGraph")]
        public void OnJGTSGraph(object sender, EventArgs e)
        {
            this.Show<QWJGTSTView>("_view_jgtst");
        }
        [CommandHandler("QWMRSPFX")]
        public void OnQWMRSPFX(object sender, EventArgs e)
        {
            // QWSPFX only gets the form icon in Show; the style value is not used for it.
            this.Show<QWSPFX>("_view_spfx", 1);
        }
        [CommandHandler("JGYJYZ")]
        public void OnJGYJYZ(object sender, EventArgs e)
        {
            // QWYZFXView gets the form icon in the single-argument Show.
            this.Show<QWYZFXView>("_view_yzfx");
        }


        [CommandHandler("GGTX")]
        public void OnGGTX(object sender, EventArgs e)
        {


            Target tgGGTX = new Target(typeof(advGGTX).FullName);
            // Entered under _FirstNavi, so no history entry; Entry injects the controller and
            // calls GOIE for advGGTX.
            Entry(firstPage, tgGGTX);
        }
        [CommandHandler("CYTM")]
        public void OnCYTM(object sender, EventArgs e)
        {
            Target tgCYTM;
            tgCYTM = new Target(typeof(advCYTM).FullName);
            // advCYTM only receives this controller in Entry; like the other first-page entries it
            // adds no history entry.
            Entry(firstPage, tgCYTM  );
        }

        [CommandHandler("RDJC")]
        public void OnRDJC(object sender, EventArgs e)
        {
            Target tgRDJC;
            tgRDJC = new Target(typeof(advRDJC).FullName);
            // advRDJC only receives this controller in Entry.
            Entry(firstPage, tgRDJC);
        }

        [CommandHandler("XGSC")]
        public void OnXGSC(object sender, EventArgs e)
        {
            Target tgXGSC;
            tgXGSC = new Target(typeof(advXGSC).FullName);
            // advXGSC only receives this controller in Entry.
            Entry(firstPage, tgXGSC);
        }
        [CommandHandler("DSGMT")]
        public void OnDSGMT(object sender, EventArgs e)
        {
            string gmt = "http://win2.quotes-portal.example/main/user/hasRightToRead.jspa ";

            Target tgGMT;
            tgGMT = new Target(typeof(advGMT).FullName);
            // The address travels in the url parameter; Entry reads it back with GetPropertyValue
            // and hands it to advGMT.GoUrl.
            tgGMT.AddParameter("url", gmt);


            Entry(firstPage, tgGMT);

        }


        /// <summary>
        /// Takes the address as event data rather than a command. The cached _view_ggtx view gets
        /// the controller and the address and is shown modally, unlike OnShowGGXX, which shows a
        /// separate _view_ggxx instance modelessly through Show.
        /// </summary>
        public void OnShowIE(object sender, JEventArgs<string> e)
        {

            string url = e.Data.ToString();
            GGTXView f = base.WorkItem.Items.Get<GGTXView>("_view_ggtx");
            if (f == null)
            {
                f = base.WorkItem.Items.AddNew<GGTXView>("_view_ggtx");
            }
            f.AppController = this;
            f.GoIE(url);
            f.ShowDialog();

        }
        public void OnShowGGXX(object sender, JEventArgs<string> e)
        {
            // Style 0 is ignored for GGTXView, which Show only gives the controller and the
            // address.
            this.Show<GGTXView>("_view_ggxx", 0, e.Data.ToString());
        }

        [CommandHandler("OutTool")]
        public void SetuoOutTool(object serder, EventArgs e)
        {
            // Created under _view_outtool on first use and shown modally on every call.
            OutTool f = base.WorkItem.Items.Get<OutTool>("_view_outtool");
            if (f == null)
            {

                f = base.WorkItem.Items.AddNew<OutTool>("_view_outtool");

            }
            f.ShowDialog();
        }
        [CommandHandler("MH")]
        public void ExcOutTool(object serder, EventArgs e)
        {
            MessageBox.Show("info");


        }

        /// <summary>
        /// Shares _view_webViewDialog with DialogView targets in Entry, clearing an existing
        /// instance first. The address goes only to EntryJWebView subscribers, not to the view,
        /// before ShowDialog blocks.
        /// </summary>
        public void WebShowDialog(string url)
        {
            string viewID = "_view_webViewDialog";
            WebView o = base.WorkItem.Items.Get<WebView>(viewID);
            if (o != null)
            {
                o.Clear();
            }
            if (o == null)
            {
                o = base.WorkItem.Items.AddNew<WebView>(viewID);
            }

            if (EntryJWebView != null)
            {
                EntryJWebView.Invoke(this, new JEventArgs<string>(url));
            }

            o.ShowDialog();
        }

        [CommandHandler("StockPool")]
        public void OnShowStockPool(object sender, EventArgs e)
        {
            // Uses the _view_StockPool key that RequestStockQuoteData checks, so this window is
            // refreshed while visible.
            this.Show<StockPoolView>("_view_StockPool");

        }
        [CommandHandler("KYGPC")]
        public void OnStockPool(object sender, EventArgs e)
        {

            // Enters advStockPool in the main workspace; it is a different view from the
            // StockPoolView tool window opened by OnShowStockPool.
            Target target = new Target(typeof(advStockPool).FullName);

            Entry(firstPage, target);
        }

        [CommandHandler("CWFX")]
        public void OnCWFX(object sender, EventArgs e)
        {
            // advCWFX only receives this controller in Entry.
            Target target = new Target(typeof(advCWFX).FullName);
            Entry(firstPage, target);

        }

        [CommandHandler("RZRQ")]
        public void OnRZRQ(object sender, EventArgs e)
        {
            // Style -1 selects the fixed dialog layout in the address overload of Show.
            this.Show<RZRQView>("_view_rzrq", -1, "http://dhqdt.product.vendor-site.example/rzrq/");
        }

        [CommandHandler("SWBNEWS")]
        public void OnSWBNews(object sender, EventArgs e)
        {
            FrmFBPT f = new FrmFBPT();
            f.Show(f.FindForm().Owner);

        }

        [CommandHandler("PSOGPC")]
        public void OnPSOGPC(object sender, EventArgs e)
        {
            // advPSOGPC is not one of the types Entry injects, so it is shown without a controller
            // reference.
            Target target = new Target(typeof(advPSOGPC).FullName);

            Entry(firstPage, target);
        }

        [CommandHandler("QWZTLS")]
        public void OnQWZTLS(object sender, EventArgs e)
        {
            // ZTLSView gets the form icon in the single-argument Show.
            this.Show<ZTLSView>("_view_ztls");

        }
        [CommandHandler("QWZLSD")]
        public void OnZLSD(object sender, EventArgs e)
        {

            // Style 1 makes Show set the caption and call setstyle on QWSMView; any other value
            // would leave it unchanged.
            this.Show<QWSMView>("_view_zlpk", 1);

        }
        [CommandHandler("JHYDView")]
        public void OnJHYDView(object sender, EventArgs e)
        {
            // JHYDView gets the form icon in the single-argument Show.
            this.Show<JHYDView>("_view_jhjjyd");
        }

        [CommandHandler("WPLZTS")]
        public void onWPLXTS(object sender, EventArgs e)
        {
            // frmWPLZWarning receives this controller in the single-argument Show.
            this.Show<frmWPLZWarning>("_view_wplzts");
        }

        [CommandHandler("KYJCJX")]
        public void OnKYJCJX(object sender, EventArgs e)
        {

            // Uses KYJCJX as menu id, so unlike the first-page entries it is pushed onto the FN
            // history; StrategyPick receives the controller.
            Entry("KYJCJX", new Target(typeof(BRITEZA.XTrend.Common.QuickWin.StrategyPick).FullName));
        }

        [CommandHandler("WPLZ")]
        public void OnWPLZView(object semder, EventArgs e)
        {
            // QWWPLZView receives the stored linkController in Show, which is null if the property
            // was never set.
            this.Show<QWWPLZView>("_view_wplz");
        }

        [CommandHandler("ShowApsGuid")]
        public void OnShowApsGuid(object sender, EventArgs e)
        {
            // Forwards the command's own sender and arguments, whereas OnLogin raises the same
            // event with 0 as sender.
            if (ShowApsGuide != null) ShowApsGuide(sender, e);
        }

        [CommandHandler("ReqCwMd")]
        public void OnReqCwMd(object sender, EventArgs e)
        {
            // Relays the command to ReqCwMd subscribers, passing on its sender and arguments.
            if (ReqCwMd != null) ReqCwMd(sender, e);
        }
    }
}
