/*
 * Combines a security banner, an index quote chart and a switchable workspace into one control,
 * with a label toolbar docked below them. Security switches, view init and entry, and request
 * events all lead to OnRequest, which asks the stock-quote service for index data and the
 * tech-analysis controller for data for whichever view is active in the workspace. The toolbar's
 * labels are rebuilt from the link controller's analysis graphics type, the K-line period and the
 * current security, and picking a label enters the matching view in the workspace. Incoming index
 * and CW responses are kept only when they match the currently selected security.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.WinForms;
using Custom = BRITEZA.XTrend.Common.Custom;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 集合了指数走势图和指数综合报价图的容器
    /// 指数走势图紧跟在综合报价图下面。
    /// 两者都响应切换股票的事件，同时也接收服务请求股票数据，然后刷新图形。
    /// </summary>
    [SmartPart]
    public class IndexDataCombine : UserControl
    {
        private IndexReportChart indexReportChart;
        private SecurityBannerChart securityBannerChart;
        /// <summary>
        /// Hosts whichever view tbIndexData_ItemChanged enters; OnRequest asks for data for its
        /// ActiveSmartPart.
        /// </summary>
        private DeckWorkspace idxWorkspace;
        /// <summary>
        /// Items is rebuilt by the graphics-type and period handlers, and Current is an index into
        /// Items, so it is clamped whenever Items changes.
        /// </summary>
        private JToolbar tbIndexData;
        /// <summary>
        /// Injected by the container through CreateNew and dereferenced without a null check by
        /// OnRequest and the toolbar handler, so it has to be set before those run.
        /// </summary>
        private TechAnalysisController techAnalysisController = null;
        private LinkController linkController = null;

        private IStockQuote stockQuote = null;
        private IQuickWin quickWin = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 获取设置当前金投看看工字图数据创建器
        /// </summary>
        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set { this.techAnalysisController = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { this.linkController = value; }
        }

        /// <summary>
        /// 获取设置股票详细服务
        /// </summary>
        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { this.stockQuote = value; }
        }

        /// <summary>
        /// 获取或设置资讯服务动态链接库服务
        /// </summary>
        [ServiceDependency]
        public IQuickWin QWService
        {
            set { this.quickWin = value; }
        }

        /// <summary>
        /// 构造控件
        /// </summary>
        public IndexDataCombine()
        {
            // InitializeComponent must run first because the handlers below attach to the charts
            // it creates.
            InitializeComponent();
            // 注册切换股票事件
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                // Custom.Data is shared, so every instance's handler fires on each switch;
                // disabled instances skip the refresh.
                if (!this.Enabled) return;
                // Null arguments are enough because the handler reads only the toolbar, the link
                // controller and Custom.Data; this rebuilds the toolbar labels for the new
                // security before the charts redraw.
                OnAnalysisGraphicsTypeChanged(null, null);

                this.securityBannerChart.Draw();
                this.indexReportChart.Draw();
                // Passing this as the data makes OnRequest's Equals check succeed, so this
                // instance issues its own requests.
                OnRequest(null, new JEventArgs<object>(this));
            };

            // 控件的按键消息
            this.securityBannerChart.KeyUp += delegate(object sender, KeyEventArgs e)
            {
                // Keys.Next and Keys.Prior are PageDown and PageUp, so PageDown steps forward one
                // security and PageUp one back.
                switch (e.KeyCode)
                {
                    case Keys.Next:
                        Custom.Data.Next(1);
                        break;
                    case Keys.Prior:
                        Custom.Data.Next(-1);
                        break;
                }
            };

            this.indexReportChart.KeyUp += delegate(object sender, KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.Next:
                        Custom.Data.Next(1);
                        break;
                    case Keys.Prior:
                        Custom.Data.Next(-1);
                        break;
                }
            };
        }

        /// <summary>
        /// 为视图注册对Init事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Affect decides whether the Init event targets this view; inits aimed at other views
            // are ignored.
            if (e.Data.Affect(this))
            {
                OnAnalysisGraphicsTypeChanged(null, EventArgs.Empty);
                this.quickWin.Request50011(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 0, 1);
            }
        }

        /// <summary>
        /// 为视图注册对Entry事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                this.securityBannerChart.Draw();

                OnRequest(null, new JEventArgs<object>(this));
            }

            // Focus runs for every EntryView event, targeted or not, so the quote chart receives
            // the PageUp/PageDown keys handled in the constructor.
            this.indexReportChart.Focus();
        }

        /// <summary>
        /// 为视图注册对指数实时数据响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/INDEX_DATA_RESPONSE")]
        public void OnIndexDataResponse(object sender, ResponseEventArgs<IndexNowData> e)
        {
            if (!this.Enabled) return;

            if (e.Usable)
            {
                // A reply for a security other than the current one, such as one arriving after a
                // switch, is dropped.
                if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
                {
                    // Each response is appended as a one-element array to the shared list the
                    // quote chart draws from.
                    Custom.Data.SED.IndexDataList.Add(new IndexNowData[] { e.Data });
                    this.indexReportChart.Draw();
                }
            }
        }

        /// <summary>
        /// 响应请求股票数据请求
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // The topic is broadcast, so only requests whose data is this instance are served.
            if (this.Equals(e.Data))
            {
                this.stockQuote.RequestIndexData(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
                // Data for the view currently shown in the workspace is requested together with
                // the index data.
                this.techAnalysisController.RequestStockQuoteData(this.idxWorkspace.ActiveSmartPart);
            }
        }

        /// <summary>
        /// 响应分析图形切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/AnalysisGraphicsTypeChanged")]
        public void OnAnalysisGraphicsTypeChanged(object sender, EventArgs e)
        {
            // The selected slot is saved before Items is replaced, so it can be restored when it
            // is still in range.
            int index = this.tbIndexData.Current;
            switch (this.linkController.AnalysisGraphicsType)
            {
                case AnalysisGraphicsType.Qmtt:
                    this.tbIndexData.Items = new string[] { "笔" };
                    // Under Qmtt the extra label is added for internal-index instruments and the
                    // two listed security IDs, with no period check.
                    if (Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.InternalIndex || Custom.Data.SecurityID == "000001" || Custom.Data.SecurityID == "399001")
                    {
                        this.tbIndexData.Items = new string[] { "笔", "仓" };
                    }
                    break;
                case AnalysisGraphicsType.TradeTip:
                    // Under TradeTip all three labels appear only on the day period for those same
                    // securities; otherwise only one label remains.
                    if (Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.DayPeriod && (Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.InternalIndex || Custom.Data.SecurityID == "000001" || Custom.Data.SecurityID == "399001"))
                    {
                        this.tbIndexData.Items = new string[] { "笔", "快赢", "仓" };
                    }
                    else
                        this.tbIndexData.Items = new string[] { "笔" };
                    break;
            }
            // Other graphics types leave the toolbar as it was.
            if (linkController.AnalysisGraphicsType == AnalysisGraphicsType.Qmtt ||
                 linkController.AnalysisGraphicsType == AnalysisGraphicsType.TradeTip)
            {
                // Example: Current 2 in a three-label list with Items now one label gives 2 >= 1,
                // so 0; Current 1 with three labels stays 1.
                this.tbIndexData.Current = index >= tbIndexData.Items.Length ? 0 : index;
                this.tbIndexData.Draw();
                // Calling the handler directly enters the view for the restored selection in the
                // workspace.
                tbIndexData_ItemChanged(this.tbIndexData, new ItemEventArgs(this.tbIndexData.Current));
            }
        }

        /// <summary>
        /// Works like OnAnalysisGraphicsTypeChanged, but Qmtt also requires the day period for the
        /// extra label, TradeTip reads the new period from e.Data, and the toolbar is only redrawn
        /// without entering a view.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLinePeriodsChanged")]
        public void OnKLinePeriodsChanged(object sender, JEventArgs<KLineDatePeriods> e)
        {
            if (!this.Enabled) return;
            int index = this.tbIndexData.Current;
            switch (this.linkController.AnalysisGraphicsType)
            {
                case AnalysisGraphicsType.Qmtt:
                    this.tbIndexData.Items = new string[] { "笔" };

                    if (Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.DayPeriod && (Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.InternalIndex || Custom.Data.SecurityID == "000001" || Custom.Data.SecurityID == "399001"))
                        this.tbIndexData.Items = new string[] { "笔", "仓" };
                    break;
                case AnalysisGraphicsType.TradeTip:
                    // For the three-label list both the event's period and CurrentKData's period
                    // must be the day period.
                    if (e.Data == KLineDatePeriods.DayPeriod)
                    {
                        if (Custom.Data.SED.CurrentKData.Periods == KLineDatePeriods.DayPeriod && (Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.InternalIndex || Custom.Data.SecurityID == "000001" || Custom.Data.SecurityID == "399001"))
                            this.tbIndexData.Items = new string[] { "笔", "快赢", "仓" };
                        else
                            this.tbIndexData.Items = new string[] { "笔" };
                    }
                    else
                    {
                        this.tbIndexData.Items = new string[] { "笔" };
                    }
                    break;
            }
            if (linkController.AnalysisGraphicsType == AnalysisGraphicsType.Qmtt ||
                 linkController.AnalysisGraphicsType == AnalysisGraphicsType.TradeTip)
            {
                // Same clamp as in OnAnalysisGraphicsTypeChanged: an index past the new list falls
                // back to 0.
                this.tbIndexData.Current = index >= tbIndexData.Items.Length ? 0 : index;
                this.tbIndexData.Draw();
            }
        }

        /// <summary>
        /// 响应PageUp/PageDown键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Prior:
                    Custom.Data.Next(-1);
                    break;
                case Keys.Next:
                    Custom.Data.Next(1);
                    break;
            }
        }

        /// <summary>
        /// 响应鼠标滚轮消息
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // One wheel notch reports a Delta of 120, so 240 gives 2 and Next(-2), while deltas
            // under 120 divide to 0; the sign flip makes rolling forward step back through the
            // list.
            int delta = e.Delta / 120;
            Custom.Data.Next(-delta);
        }

        /// <summary>
        /// 响应切换按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbIndexData_ItemChanged(object sender, ItemEventArgs e)
        {
            // The label text at the chosen index picks which view the workspace enters.
            switch (tbIndexData.Items[e.Index])
            {
                case "财富":
                    this.techAnalysisController.Entry(typeof(L2AccountHotPlateView), this.idxWorkspace);
                    break;
                case "快赢":
                    this.techAnalysisController.Entry(typeof(L2AccountHotPlateView), this.idxWorkspace);
                    break;
                case "仓":
                    // The warehouse view opens only for internal-index instruments or the two
                    // listed IDs; for other securities selecting this label does nothing.
                    if (Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.InternalIndex
                        || Custom.Data.SecurityID == "000001" || Custom.Data.SecurityID ==  "399001")
                    {
                        this.techAnalysisController.Entry(typeof(IndexWareHouseView), this.idxWorkspace);
                        // CwData is cleared before the request, so the view first shows with no
                        // data; OnCWDataResponse stores the reply and enters the view again.
                        Custom.QWGuideData.CwData = null;
                        this.quickWin.RequestCW(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 2, -3, Custom.Data.SED.MarketOverview.OrigDate);
                    }
                    break;
                case "笔":
                    this.techAnalysisController.Entry(typeof(IndexTransReportView), this.idxWorkspace);
                    break;
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_62_RESPONSE1")]
        public void OnCWDataResponse(object sender, ResponseEventArgs<DataCW> e)
        {
            // Only responses flagged 2 for the security in CurrentKData are stored; any other
            // reply leaves CwData as it is.
            if (e.Usable && e.Data.Flag == (byte)2 && e.Data.SecurityID == Custom.Data.SED.CurrentKData.SecurityID && e.Data.SecurityExchange == Custom.Data.SED.CurrentKData.SecurityExchange)
            {
                Custom.QWGuideData.CwData = e.Data;
                this.techAnalysisController.Entry(typeof(IndexWareHouseView), this.idxWorkspace);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added with the Fill workspace first because WinForms docks from the
        /// last-added control back: the banner takes the top 24 pixels, the quote chart the next
        /// 192, the toolbar the bottom 16 and the workspace the rest; the toolbar's first labels
        /// last only until a handler rebuilds them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndexDataCombine));
            this.indexReportChart = new BRITEZA.XTrend.GDI.IndexReportChart();
            this.securityBannerChart = new BRITEZA.XTrend.GDI.SecurityBannerChart();
            this.idxWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.tbIndexData = new BRITEZA.XTrend.GDI.JToolbar();
            this.SuspendLayout();
            // 
            // indexReportChart
            // 
            this.indexReportChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.indexReportChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("indexReportChart.BackgroundImage")));
            this.indexReportChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.indexReportChart.Location = new System.Drawing.Point(0, 24);
            this.indexReportChart.Name = "indexReportChart";
            this.indexReportChart.Size = new System.Drawing.Size(220, 192);
            this.indexReportChart.TabIndex = 3;
            // 
            // securityBannerChart
            // 
            this.securityBannerChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.securityBannerChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("securityBannerChart.BackgroundImage")));
            this.securityBannerChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.securityBannerChart.Location = new System.Drawing.Point(0, 0);
            this.securityBannerChart.Name = "securityBannerChart";
            this.securityBannerChart.Size = new System.Drawing.Size(220, 24);
            this.securityBannerChart.TabIndex = 4;
            // 
            // idxWorkspace
            // 
            this.idxWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.idxWorkspace.Location = new System.Drawing.Point(0, 216);
            this.idxWorkspace.Name = "idxWorkspace";
            this.idxWorkspace.Size = new System.Drawing.Size(220, 409);
            this.idxWorkspace.TabIndex = 10;
            // 
            // tbIndexData
            // 
            this.tbIndexData.Alignment = BRITEZA.XTrend.GDI.Orientation.Horizontal;
            this.tbIndexData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.tbIndexData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbIndexData.BackgroundImage")));
            this.tbIndexData.Current = 0;
            this.tbIndexData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbIndexData.Items = new string[] { "笔", "快赢" };
            this.tbIndexData.Location = new System.Drawing.Point(0, 625);
            this.tbIndexData.Name = "tbIndexData";
            this.tbIndexData.Size = new System.Drawing.Size(220, 16);
            this.tbIndexData.TabIndex = 11;
            this.tbIndexData.ItemChanged += new System.EventHandler<BRITEZA.XTrend.GDI.ItemEventArgs>(this.tbIndexData_ItemChanged);
            // 
            // IndexDataCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.idxWorkspace);
            this.Controls.Add(this.tbIndexData);
            this.Controls.Add(this.indexReportChart);
            this.Controls.Add(this.securityBannerChart);
            this.Name = "IndexDataCombine";
            this.Size = new System.Drawing.Size(220, 641);
            this.ResumeLayout(false);
        }
    }
}
