/*
 * Shows three stacked charts of per-security deep-history statistics under a bordered label, and
 * keeps them in step with the shared client state in Custom.Data. Security changes, entering the
 * view and usable quick-win responses all lead into OnRequest. OnRequest captures the current
 * security and takes its series from the shared cache or loads it through the remoting service. It
 * then adds an item built from the cached real-time data, writes the series back to the cache and
 * redraws. Chart range changes skip loading and only hand the new XYStatus to each chart before
 * redrawing, while the mouse wheel passes notches to Custom.Data.Next.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Interval statistics panel with three stacked charts under a hint label. It reloads and
    /// redraws when the security, the chart range, the entry view or a quick-win response changes.
    /// </summary>
    public class L2AccountCompareView : UserControl
    {
        /// <summary>
        /// Used only by OnRequest's first delegate to fetch deep history; the container assigns it
        /// through the write-only ServiceDependency property below, so it stays null until
        /// injected.
        /// </summary>
        private RemotingService remoting = null;
        [ServiceDependency]
        public RemotingService RemotingService { set { remoting = value; } }

        private IStockQuote stockQuote = null;
        [ServiceDependency]
        public IStockQuote StockQuoteService { set { stockQuote = value; } }

        private TechAnalysisController techAnalysisController = null;
        [CreateNew]
        public TechAnalysisController TechAnalysisController { set { techAnalysisController = value; } }

        /// <summary>
        /// InitializeComponent runs first so the chart fields exist before the SecurityChanged
        /// handler that uses them is attached.
        /// </summary>
        public L2AccountCompareView()
        {
            InitializeComponent();

            // Hidden or disabled panels skip the security change entirely. Otherwise the charts
            // redraw from the data already held, then OnRequest loads the new security and redraws
            // again.
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!this.Enabled || !this.Visible) return;

                totalMoneyFlowView.Draw();
                categoryMoneyFlowView.Draw();
                categoryTradeView.Draw();

                // Passing this control as the event data is what lets OnRequest's
                // this.Equals(e.Data) test accept the call; the entry-view and quick-win handlers
                // use the same pattern.
                OnRequest(null, new JEventArgs<object>(this));
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Applies the one-third height split once at load, before any resize occurs.
            OnSizeChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // The top-docked charts get a third each, using integer division. totalMoneyFlowView
            // is docked Fill, so it takes whatever space is left. At 725 px: 23 + 241 + 241 leaves
            // 220.
            this.totalMoneyFlowView.Height = this.Height/3;
            this.categoryMoneyFlowView.Height = this.Height/3;
            this.categoryTradeView.Height = this.Height/3;
        }

        /// <summary>
        /// Unlike the other handlers it does not test Enabled or Visible; whether to act is decided
        /// only by the target's Affect check on this control.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Common.Target> e)
        {         
            if (e.Data.Affect(this))
            {
                // Clears the selection so a previous range does not carry into the newly entered
                // view.
                Custom.Data.SED.SelectedKMinedValueDataList.Clear();
                this.totalMoneyFlowView.Draw();
                this.categoryMoneyFlowView.Draw();
                this.categoryTradeView.Draw();

                OnRequest(null, new JEventArgs<object>(this));
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineXYStatusChanged")]
        public void OnKLineXYStatusChanged(object sender, JEventArgs<XYStatus> e)
        {
            // A hidden or disabled panel does not store the new XYStatus, so it keeps the old
            // range until the next event.
            if (!this.Enabled || !this.Visible) return;

            // All three charts receive the same range from the event, so their views stay aligned;
            // each is redrawn right after its assignment.
            totalMoneyFlowView.XYStatus = e.Data;
            totalMoneyFlowView.Draw();
            categoryMoneyFlowView.XYStatus = e.Data;
            categoryMoneyFlowView.Draw();
            categoryTradeView.XYStatus = e.Data;
            categoryTradeView.Draw();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {

            // Exceptions that reach the empty catch below are discarded, so none of the handlers
            // that call OnRequest sees a failure.
            try
            {
                // The topic is shared, so only requests whose data is this instance are handled.
                if (this.Equals(e.Data))
                {
                    // Captured before going async, so both delegates work on the same security
                    // even if the selection changes meanwhile.
                    string ksecuritID = Custom.Data.SecurityID;
                    byte ksecritexchange = Custom.Data.SecurityExchange;
                    // The first delegate replaces this with the cached or loaded series, and the
                    // second appends today's item to it.
                    BRITEZA.XTrend.Data.KMinedValueData kMinedData = new BRITEZA.XTrend.Data.KMinedValueData();

                    // kMinedData is a captured local shared by both delegates, so the series
                    // assigned in the first is the one the second checks and extends.
                    Utility.ExecuteAsync(delegate()
                    {

                        #region 加载深度K线

                        // Fetches deep history when at most one item is cached, for example only
                        // today's appended item. Otherwise the cached series is reused.
                        if (Custom.Data.SED.KMinedValueDataList[ksecritexchange, ksecuritID].Count <= 1)
                        {
                            try
                            {


                                BRITEZA.XTrend.Data.KMinedValueData loadedData = remoting.GetL2DeepHistoryValueData(ksecritexchange, ksecuritID, 0, -1);
                                // When the call returns null, kMinedData stays the empty instance
                                // created above and nothing is added to the cache.
                                if (loadedData != null)
                                {
                                    kMinedData = loadedData;
                                    // Stamps the requested key onto the result, so it is stored
                                    // under that security and passes the check below.
                                    if (kMinedData.SecurityExchange != ksecritexchange || kMinedData.SecurityID != ksecuritID)
                                    {
                                        kMinedData.SecurityExchange = ksecritexchange;
                                        kMinedData.SecurityID = ksecuritID;
                                    }
                                    // Once the stored series holds more than one item, later
                                    // requests for the same key take the cached branch and skip
                                    // the remote call.
                                    Custom.Data.SED.KMinedValueDataList.Add(new BRITEZA.XTrend.Data.KMinedValueData[] { kMinedData });
                                }
                            }
                            catch (Exception ee) { throw ee; }
                        }
                        else
                            kMinedData = Custom.Data.SED.KMinedValueDataList[ksecritexchange, ksecuritID];

                        #endregion

                    }, delegate()
                    {
                        #region 加载深度分时走势数据
                        // A null snapshot skips building today's item but still falls through to
                        // the redraw at the end, unlike a zero TradeValue, which returns before
                        // it.
                        BRITEZA.XTrend.Data.KMinedRealTimeData tempData = Custom.Data.SED.KMinedRealTimeDataList[ksecritexchange, ksecuritID];
                        if (tempData != null)
                        {
                            // With no trade value yet, returning here skips both the append and
                            // the redraw.
                            if (tempData.TradeValue==0) return;

                            // Today's item copies the real-time snapshot field by field and takes
                            // its date from the static info list's TradeDate, which the check
                            // below compares with the series' last item.
                            BRITEZA.XTrend.Data.KMinedValueDataItem kmvitem = new BRITEZA.XTrend.Data.KMinedValueDataItem();
                            kmvitem.TradeDate = Custom.Data.SED.StaticInfoList.TradeDate;
                            kmvitem.MainBuyRate = tempData.MainBuyRate;
                            kmvitem.MainBoughtRate = tempData.MainBoughtRate;
                            kmvitem.MainSellRate = tempData.MainSellRate;
                            kmvitem.MainSoldRate = tempData.MainSoldRate;
                            kmvitem.SubsidiaryBuyRate = tempData.SubsidiaryBuyRate;
                            kmvitem.SubsidiaryBoughtRate = tempData.SubsidiaryBoughtRate;
                            kmvitem.SubsidiarySellRate = tempData.SubsidiarySellRate;
                            kmvitem.SubsidiarySoldRate = tempData.SubsidiarySoldRate;
                            kmvitem.MainBuyValue = tempData.MainBuyValue;
                            kmvitem.MainSellValue = tempData.MainSellValue;
                            kmvitem.MainBuyMoney = tempData.MainBuyMoney;
                            kmvitem.MainSellMoney = tempData.MainSellMoney;
                            kmvitem.SubsidiaryBuyValue = tempData.SubsidiaryBuyValue;
                            kmvitem.SubsidiarySellValue = tempData.SubsidiarySellValue;
                            kmvitem.SubsidiaryBuyMoney = tempData.SubsidiaryBuyMoney;
                            kmvitem.SubsidiarySellMoney = tempData.SubsidiarySellMoney;
                            kmvitem.MainBuyVolume = tempData.MainBuyVolume;
                            kmvitem.MainSellVolume = tempData.MainSellVolume;
                            kmvitem.SubsidiaryBuyVolume = tempData.SubsidiaryBuyVolume;
                            kmvitem.SubsidiarySellVolume = tempData.SubsidiarySellVolume;
                            kmvitem.TradeValue = tempData.TradeValue;
                            kmvitem.TradedNumbers = tempData.TradedNumbers;
                            kmvitem.Hand = tempData.Hand;
                            kmvitem.FlowInValue = tempData.FlowInValue;
                            kmvitem.FlowOutValue = tempData.FlowOutValue;

                            // Appends today's item only if the series belongs to the captured
                            // security; today's item of a cached series is replaced.
                            if (kMinedData.SecurityExchange == ksecritexchange && kMinedData.SecurityID == ksecuritID)
                            {
                                // Example: a 30-item series whose last item is dated today gives
                                // last = 29 and is overwritten, so repeated responses on one day
                                // update a single item; an empty series gives last = -1 and the
                                // item is added.
                                int last = kMinedData.Count - 1;
                                if (last >= 0 && kMinedData[last].TradeDate == kmvitem.TradeDate)
                                    kMinedData[last] = kmvitem;
                                else
                                    kMinedData.Add(kmvitem);
                                // Writes the extended series back to the shared cache, so the
                                // cached series then carries today's item as well.
                                Custom.Data.SED.KMinedValueDataList.Add(new BRITEZA.XTrend.Data.KMinedValueData[] { kMinedData });

                            }

                        }
                        #endregion

                        // Also reached when no real-time snapshot is cached, so the charts redraw
                        // with the series as it stands.
                        this.totalMoneyFlowView.Draw();
                        this.categoryMoneyFlowView.Draw();
                        this.categoryTradeView.Draw();
                    }, this);


                }
            }
            catch { }

        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // A detent reports 120. One notch forward gives Next(-1), and partial deltas below 120
            // truncate to 0, so the view does not move.
            int delta = e.Delta / 120;
            // Two notches backward give a Delta of -240, so delta is -2 and the call becomes
            // Next(2); a Delta of 180 truncates to 1 and moves like one notch.
            Custom.Data.Next(-delta);
          
        }

        /// <summary>
        /// Wired to the label's Paint event in InitializeComponent; it outlines the label's client
        /// rectangle with a solid border in the shared style's fore color.
        /// </summary>
        public void lblHint_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, lblHint.ClientRectangle, BRITEZA.XTrend.Common.Custom.Style.ForeColor, ButtonBorderStyle.Solid);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_01_RESPONSE")]
        public void OnQuickWin_01_Response(object sender, ResponseEventArgs<KMinedRealTimeData> e)
        {
            // Checks only Enabled, so a hidden panel still reloads on responses.
            if (!this.Enabled) return;

            // The response payload is not read here; OnRequest takes the real-time data from the
            // shared cache instead, and unusable responses change nothing.
            if (e.Usable)
            {
                this.OnRequest(null, new JEventArgs<object>(this));
            }
        }


        /// <summary>
        /// Nothing here assigns components, so the guard in Dispose skips it and disposal goes
        /// straight to the base class.
        /// </summary>
        private IContainer components = null;
        private CategoryTradeView categoryTradeView;
        private CategoryMoneyFlowView categoryMoneyFlowView;
        private TotalMoneyFlowView totalMoneyFlowView;
        private Label lblHint;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks controls from the end of the Controls collection backwards. lblHint,
        /// added last, therefore takes the top, followed by categoryTradeView and then
        /// categoryMoneyFlowView. totalMoneyFlowView, docked Fill and added first, gets what
        /// remains. Each chart starts with its own XYStatus with Amount 20 and Current and End at
        /// -1 until a KLineXYStatusChanged event replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L2AccountCompareView));
            BRITEZA.XTrend.GDI.XYStatus xyStatus2 = new BRITEZA.XTrend.GDI.XYStatus();
            BRITEZA.XTrend.GDI.XYStatus xyStatus3 = new BRITEZA.XTrend.GDI.XYStatus();
            BRITEZA.XTrend.GDI.XYStatus xyStatus4 = new BRITEZA.XTrend.GDI.XYStatus();
            this.categoryTradeView = new BRITEZA.XTrend.GDI.CategoryTradeView();
            this.categoryMoneyFlowView = new BRITEZA.XTrend.GDI.CategoryMoneyFlowView();
            this.totalMoneyFlowView = new BRITEZA.XTrend.GDI.TotalMoneyFlowView();
            this.lblHint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // categoryTradeView
            // 
            this.categoryTradeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.categoryTradeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryTradeView.BackgroundImage")));
            this.categoryTradeView.Dock = System.Windows.Forms.DockStyle.Top;
            this.categoryTradeView.Location = new System.Drawing.Point(0, 23);
            this.categoryTradeView.Margin = new System.Windows.Forms.Padding(0);
            this.categoryTradeView.Name = "categoryTradeView";
            this.categoryTradeView.Size = new System.Drawing.Size(200, 262);
            this.categoryTradeView.TabIndex = 0;
            xyStatus2.ActiveStatus = BRITEZA.XTrend.GDI.ActiveStatus.VeryLong;
            xyStatus2.Amount = 20;
            xyStatus2.Count = 0;
            xyStatus2.Current = -1;
            xyStatus2.End = -1;
            xyStatus2.Vernier = false;
            xyStatus2.X = 0F;
            xyStatus2.Y = 0F;
            xyStatus2.Zone = -1;
            xyStatus2.ZoneBegin = 0;
            xyStatus2.ZoneEnd = 0;
            this.categoryTradeView.XYStatus = xyStatus2;
            // 
            // categoryMoneyFlowView
            // 
            this.categoryMoneyFlowView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.categoryMoneyFlowView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryMoneyFlowView.BackgroundImage")));
            this.categoryMoneyFlowView.Dock = System.Windows.Forms.DockStyle.Top;
            this.categoryMoneyFlowView.Location = new System.Drawing.Point(0, 285);
            this.categoryMoneyFlowView.Margin = new System.Windows.Forms.Padding(0);
            this.categoryMoneyFlowView.Name = "categoryMoneyFlowView";
            this.categoryMoneyFlowView.Size = new System.Drawing.Size(200, 208);
            this.categoryMoneyFlowView.TabIndex = 1;
            xyStatus3.ActiveStatus = BRITEZA.XTrend.GDI.ActiveStatus.VeryLong;
            xyStatus3.Amount = 20;
            xyStatus3.Count = 0;
            xyStatus3.Current = -1;
            xyStatus3.End = -1;
            xyStatus3.Vernier = false;
            xyStatus3.X = 0F;
            xyStatus3.Y = 0F;
            xyStatus3.Zone = -1;
            xyStatus3.ZoneBegin = 0;
            xyStatus3.ZoneEnd = 0;
            this.categoryMoneyFlowView.XYStatus = xyStatus3;
            // 
            // totalMoneyFlowView
            // 
            this.totalMoneyFlowView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.totalMoneyFlowView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("totalMoneyFlowView.BackgroundImage")));
            this.totalMoneyFlowView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalMoneyFlowView.Location = new System.Drawing.Point(0, 493);
            this.totalMoneyFlowView.Margin = new System.Windows.Forms.Padding(0);
            this.totalMoneyFlowView.Name = "totalMoneyFlowView";
            this.totalMoneyFlowView.Size = new System.Drawing.Size(200, 232);
            this.totalMoneyFlowView.TabIndex = 2;
            xyStatus4.ActiveStatus = BRITEZA.XTrend.GDI.ActiveStatus.VeryLong;
            xyStatus4.Amount = 20;
            xyStatus4.Count = 0;
            xyStatus4.Current = -1;
            xyStatus4.End = -1;
            xyStatus4.Vernier = false;
            xyStatus4.X = 0F;
            xyStatus4.Y = 0F;
            xyStatus4.Zone = -1;
            xyStatus4.ZoneBegin = 0;
            xyStatus4.ZoneEnd = 0;
            this.totalMoneyFlowView.XYStatus = xyStatus4;
            // 
            // lblHint
            // 
            this.lblHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHint.ForeColor = System.Drawing.Color.Yellow;
            this.lblHint.Location = new System.Drawing.Point(0, 0);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(200, 23);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "区间统计";
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblHint.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHint_Paint);
            // 
            // L2AccountCompareView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.totalMoneyFlowView);
            this.Controls.Add(this.categoryMoneyFlowView);
            this.Controls.Add(this.categoryTradeView);
            this.Controls.Add(this.lblHint);
            this.DoubleBuffered = true;
            this.Name = "L2AccountCompareView";
            this.Size = new System.Drawing.Size(200, 725);
            this.ResumeLayout(false);

        }
    }
}
