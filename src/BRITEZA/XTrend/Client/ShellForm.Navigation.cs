/*
 * Handles the main window's navigation and status. OnLoad builds the menu and toolbar through
 * UIExtensionController and prepares a five-second quote refresh timer, so AppController and
 * UIExtensionController must be injected first. Group and item topics open nodes in a schema's
 * NaviView, looked up as "_navi_" plus the schema, or enter other groups through AppController. An
 * EntryView topic followed by EntryModule files that view under the module id, which Esc uses to
 * re-enter the module PreFnItem returns. Function keys and typed characters go to LinkController
 * and KeyWizardController; progress and login topics update the status strip and AppController.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 主窗口的导航：主菜单与工具栏（UIExtensionController 由后台节点生成），功能键、键盘精灵与
    /// 数字命令（LinkController），LinkController 的跳转（组为后台的导航方案时在其导航树中打开
    /// 编号为项目的节点），返回（Esc，AppController 的历史），以及没有别的类处理的主题。
    /// </summary>
    public partial class ShellForm
    {
        // 后台的导航方案（NavigationManage.LoadSchema）
        private static readonly List<string> NavigationSchemas = new List<string>() { "Statistics", "Game", "NewsReading", "Report", "OrganizationResearch", "Market" };

        // 不是导航方案的组：跳到其导航方案中与组同名的节点
        private static readonly Dictionary<string, string> groupSchemas = new Dictionary<string, string>() { { "PersonalShare", "Game" } };

        private AppController appController;
        private UIExtensionController uiExtensionController;
        private LinkController linkController;
        private KeyWizardController keyWizardController;
        private ViewController viewController;
        /// <summary>
        /// This is a WinForms Timer, so it starts disabled. It stays off until the TimerEnabled
        /// topic turns it on; OnLoad only sets its interval and tick handler.
        /// </summary>
        private Timer refreshTimer = new Timer();

        // 各菜单号最近进入的目标，返回时按菜单号重新进入
        private Dictionary<string, Target> modules = new Dictionary<string, Target>();
        /// <summary>
        /// Holds the view entered most recently that no EntryModule topic has claimed yet.
        /// OnEntryModule files it under the module's id and then clears it, whether or not it was
        /// set.
        /// </summary>
        private Target entered;

        [CreateNew]
        public AppController AppController
        {
            get { return appController; }
            set { appController = value; }
        }

        [CreateNew]
        public UIExtensionController UIExtensionController
        {
            set { uiExtensionController = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        [CreateNew]
        public KeyWizardController KeyWizardController
        {
            set { keyWizardController = value; }
        }

        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // KeyPreview lets the form see key presses before the focused control does, so
            // OnKeyPress reaches the key wizard wherever focus is.
            this.KeyPreview = true;
            refreshTimer.Interval = 5000;
            // Each tick requests quote data and the market overview only while the IStockQuote
            // service reports authenticated, so ticks before login do nothing.
            refreshTimer.Tick += delegate
            {
                if (appController.WorkItem.Services.Get<IStockQuote>().IsAuthenicated)
                {
                    appController.RequestStockQuoteData();
                    appController.RequestMarketOverview();
                }
            };
            // The click handlers below expect each menu item's Tag to be a Target and each toolbar
            // item's Tag to be a string array holding the schema and then the node id.
            uiExtensionController.CreateMenu(menuStrip.Items, new EventHandler(OnMenuClick));
            uiExtensionController.CreateToolbar("U", toolStrip.Items, new EventHandler(OnToolClick));
        }

        #region 菜单与工具栏
        private void OnMenuClick(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            Target target = item.Tag as Target;
            // Items whose Tag is not a Target, or whose Target is empty, do nothing when clicked.
            if (target != null && !target.IsEmpty())
            {
                appController.Entry(item.Name, target);
            }
        }

        private void OnToolClick(object sender, EventArgs e)
        {
            // The Tag must hold at least two strings; a shorter array throws here.
            string[] ids = (string[])((ToolStripItem)sender).Tag;
            OpenNode(ids[0], ids[1]);
        }

        /// <summary>
        /// 在主工作区打开导航方案 schema 的导航树，nodeId 不为空时打开其中的该节点。
        /// </summary>
        private NaviView OpenNode(string schema, string nodeId)
        {
            Target target = new Target(schema);
            target.Type = TargetType.View;
            appController.Entry(schema, target, false);
            // When this lookup gives null, or nodeId is null or empty, only the schema's tree is
            // entered and no node is selected.
            NaviView navi = appController.WorkItem.Items.Get<NaviView>("_navi_" + schema);
            if (navi != null && !string.IsNullOrEmpty(nodeId))
            {
                navi.SelectNode(nodeId);
            }
            return navi;
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/UIExtensionSites/ToolStripLoaded")]
        public void OnToolStripLoaded(object sender, JEventArgs<string, bool> e)
        {
            // 工具栏按钮以 "_<组>_" 开头命名
            string prefix = string.Format("_{0}_", e.Data);
            // Walks backwards so that RemoveAt does not shift items still to be checked. For
            // example, with e.Data "Market", every button whose name starts with "_Market_" is
            // removed.
            for (int i = toolStrip.Items.Count - 1; i >= 0; i--)
            {
                if (toolStrip.Items[i].Name.StartsWith(prefix))
                {
                    toolStrip.Items.RemoveAt(i);
                }
            }
            // A true Tag rebuilds that group's buttons; a false one leaves them removed.
            if (e.Tag)
            {
                uiExtensionController.CreateToolbar(e.Data, toolStrip.Items, new EventHandler(OnToolClick));
            }
        }
        #endregion

        #region 跳转
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/Link/GroupChanged")]
        public void OnGroupChanged(object sender, JEventArgs<string> e)
        {
            string schema;
            // Mapped groups are checked first, so "PersonalShare" opens the Game tree with the
            // node "PersonalShare" selected. Other groups open their own tree only when they are
            // schemas; the rest are ignored.
            if (groupSchemas.TryGetValue(e.Data, out schema))
            {
                OpenNode(schema, e.Data);
            }
            else if (NavigationSchemas.Contains(e.Data))
            {
                OpenNode(e.Data, null);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/Link/ItemChanged")]
        public void OnItemChanged(object sender, JEventArgs<string[], Target> e)
        {
            string item = e.Data[0], group = e.Data[1];
            Target target = e.Tag;
            // For schema groups, the item is a node id in that schema's tree. A target sent with
            // the event is shown as a view in "subWorkspace" through ViewController, with the item
            // passed along.
            if (NavigationSchemas.Contains(group))
            {
                NaviView navi = appController.WorkItem.Items.Get<NaviView>("_navi_" + group);
                if (navi != null)
                {
                    navi.SelectNode(item);
                }
                // 随跳转给出的目标：同一视图带上跳转的参数
                if (target != null)
                {
                    target.Type = TargetType.View;
                    viewController.Entry(target, item, "subWorkspace");
                }
            }
            else if (target != null)
            {
                // For other groups the target is entered as an MVView under the group name; with
                // no target, nothing happens. In both branches Type is set on the event's own
                // Target object.
                target.Type = TargetType.MVView;
                appController.Entry(group, target);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/BJBoard")]
        public void OnBJBoard(object sender, JEventArgs<string> e)
        {
            linkController.JumpTo("Market", e.Data);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/KeyWizard/SecurityChanged")]
        public void OnSecurityChanged(object sender, JEventArgs<SecurityData> e)
        {
            // Sets the current security first, then jumps: to FN.KLine when LinkController's
            // AnalysisGraphicsType is KLine, otherwise to FN.Real.
            Custom.Data.SetCurrent(e.Data.SecurityExchange, e.Data.SecurityID);
            linkController.JumpTo(linkController.AnalysisGraphicsType == AnalysisGraphicsType.KLine ? FN.KLine : FN.Real);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/KeyWizard/CommandChanged")]
        public void OnCommandChanged(object sender, JEventArgs<string> e)
        {
            linkController.QuickTo(e.Data);
        }

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/MainMenu", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<string>> GuideEntry;

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/KeyWizard/GuideChanged")]
        public void OnGuideChanged(object sender, JEventArgs<string> e)
        {
            // 与主菜单的指标项相同：到K线图，再选指标
            linkController.JumpTo(FN.Guide);
            // The guide name goes out on the MainMenu topic only after the jump, and only when
            // something has subscribed.
            if (GuideEntry != null)
            {
                GuideEntry(this, new JEventArgs<string>(e.Data));
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            entered = e.Data;
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/EntryModule")]
        public void OnEntryModule(object sender, JEventArgs<string> e)
        {
            if (entered != null)
            {
                modules[e.Data] = entered;
            }
            entered = null;
        }

        /// <summary>
        /// 返回上一个功能模块。
        /// </summary>
        public void Back()
        {
            FnItem fn = appController.PreFnItem();
            Target target;
            // Does nothing when the previous item is empty, or when its group has no recorded
            // view, for example a module that was entered with no EntryView topic before it.
            if (!fn.IsEmpty && modules.TryGetValue(fn.GroupId, out target))
            {
                appController.Entry(fn.GroupId, target);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Maps F1 through F10 to the values 0 through 9 by their offset from F1, so F3 gives
            // (Fn)2. With a modifier held, keyData carries the modifier bits and falls outside
            // this range, so the key passes through, as F11 and F12 do.
            if (keyData >= Keys.F1 && keyData <= Keys.F10)
            {
                linkController.QuickTo((Fn)(int)(keyData - Keys.F1));
                // Returning true marks the key as handled, so the focused control never receives
                // it.
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Back();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // With KeyPreview on, every character typed anywhere on the form opens the key wizard
            // with that character.
            keyWizardController.Show(e.KeyChar, this);
        }
        #endregion

        #region 其余主题
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/Shell/AddOwnedForm")]
        public void OnAddOwnedForm(object sender, JEventArgs<Form> e)
        {
            this.AddOwnedForm(e.Data);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/TimerEnabled")]
        public void OnTimerEnabled(object sender, JEventArgs<bool> e)
        {
            refreshTimer.Enabled = e.Data;
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryJWebView")]
        public void OnEntryJWebView(object sender, JEventArgs<string> e)
        {
            // Forwards the topic only to a WebView registered as "_view_webViewDialog"; otherwise
            // the topic is dropped.
            WebView view = appController.WorkItem.Items.Get<WebView>("_view_webViewDialog");
            if (view != null)
            {
                view.OnEntryWebView(sender, e);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/View/ProgressChanged")]
        public void OnProgressChanged(object sender, JEventArgs<ProgressData> e)
        {
            // Progress topics can arrive off the UI thread. BeginInvoke queues the same call on
            // the form's thread without waiting for it to run.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<JEventArgs<ProgressData>>(OnProgressChanged), sender, e);
                return;
            }
            // Maximum is kept at 1 or more, and Value is clamped to between 0 and Maximum, because
            // the Value setter throws outside that range. For example, Max 0 and Current 5 give
            // Maximum 1 and Value 1.
            progressBar.Maximum = Math.Max(e.Data.Max, 1);
            progressBar.Value = Math.Min(Math.Max(e.Data.Current, 0), progressBar.Maximum);
            // The bar shows only while Current is below Max, so the example above, and any case
            // where Current reaches Max, hides it.
            progressBar.Visible = e.Data.Current < e.Data.Max;
            statusLabel.Text = e.Data.Message;
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Authenicated")]
        public void OnAuthenicated(object sender, EventArgs e)
        {
            appController.SetAuthenicatedStatus(1);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Disconnected")]
        public void OnDisconnected(object sender, EventArgs e)
        {
            appController.SetAuthenicatedStatus(0);
        }

        /// <summary>
        /// 登录的初始化数据到齐后连接快赢服务器并取大盘概况。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/InitData/DataResponsed")]
        public void OnDataResponsed(object sender, JEventArgs<string, bool> e)
        {
            // Only a true Tag connects and requests the overview; a false one does nothing.
            if (e.Tag)
            {
                appController.ConnectQW();
                appController.RequestMarketOverview();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/QuickWin/Authenicated")]
        public void OnQuickWinAuthenicated(object sender, EventArgs e)
        {
            // The stock pool is requested only once the quick-win service reports authentication.
            appController.Requeststockpool();
        }
        #endregion
    }
}
