/*
 * Shows a hot-plate ranking chart above two per-category charts for the current security, and
 * reloads their data whenever the security changes or the view is entered. OnSecurityChanged and
 * OnEntryView redraw all three charts and then call OnRequest with this control as the data. That
 * starts two asynchronous loads, one of interval money-flow history and one of per-size
 * trade-value history. Each takes its list from the Custom.Data.SED cache or the remoting service,
 * merges in today's real-time figures, writes the list back to the cache and redraws its chart.
 * When the current security is an index on an exchange other than that of the loaded HotGroupData,
 * the hot group data is also fetched, failures are shown in a message box, and the ranking chart
 * is redrawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    ///<summary>
    /// 账户Level2热门板块界面部件
    ///</summary>
    public class L2AccountHotPlateView : System.Windows.Forms.UserControl
    {
        ///<summary>
        /// 分类成交量图
        ///</summary>
        private BRITEZA.XTrend.GDI.CategoryQuantityTradeView categoryQuantityTradeView;
        ///<summary>
        /// 分类区间图
        ///</summary>
        private BRITEZA.XTrend.GDI.CategoryIntervalView categoryIntervalView;
        ///<summary>
        /// 热门板块排序图
        ///</summary>
        private BRITEZA.XTrend.GDI.HotPlateOrderView hotPlateOrderView;

        /// <summary>
        /// 远程服务
        /// </summary>
        private RemotingService remoting = null;
        /// <summary>
        /// 技术分析控制器
        /// </summary>
        private TechAnalysisController techAnalysisController = null;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        /// 构造
        ///</summary>
        public L2AccountHotPlateView()
        {
            InitializeComponent();
            // The handler is attached to shared security-change notifications here and removed
            // again in Dispose; InitializeComponent must run first because the handler draws the
            // child views.
            Custom.Data.SecurityChanged += OnSecurityChanged;
        }

        private void OnSecurityChanged(object sender, JEventArgs<SecurityData> e)
        {
            // Only Enabled is checked, so a hidden but enabled control still redraws and sends its
            // data requests when the security changes.
            if (!Enabled) return;

            //回调结束，绘制
            //绘制体
            categoryQuantityTradeView.Draw();
            //绘制体
            categoryIntervalView.Draw();
            //绘制
            hotPlateOrderView.Draw();

            // Wrapping this control as the event data is what lets the call pass the equality
            // check at the top of OnRequest.
            OnRequest(null,new JEventArgs<object>(this));
        }

        ///<summary>
        /// 远程服务
        ///</summary>
        [ServiceDependency]
        public RemotingService RemotingService
        {
            set { remoting = value; }
        }

        ///<summary>
        /// 技术分析控制器
        ///</summary>
        [BRITEZA.RENRILIN.IoC.CreateNew()]
        public TechAnalysisController TechAnalysisController
        {
            set { techAnalysisController = value; }
        }

        ///<summary>
        /// 界面行为
        ///</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Calling OnSizeChanged here hides the two category views at load time, before any
            // resize has happened.
            OnSizeChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The two category views are hidden on every size change, so the fill-docked ranking
            // view takes up the whole control; OnRequest still loads their data and draws them.
            categoryQuantityTradeView.Visible = false;
            categoryIntervalView.Visible = false;
        }

        //事件处理
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Entry events aimed at other views are ignored; only a target that affects this
            // control triggers the redraw and the data request.
            if (!e.Data.Affect(this)) return;

            //回调结束，绘制
            //绘制体
            categoryQuantityTradeView.Draw();
            //绘制体
            categoryIntervalView.Draw();
            //绘制
            hotPlateOrderView.Draw();

            OnRequest(null, new JEventArgs<object>(this));
        }

        //事件处理
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineXYStatusChanged")]
        public void OnKLineXYStatusChanged(object sender, JEventArgs<XYStatus> e)
        {
            // Cursor moves are ignored while the control is disabled or hidden; the XYStatus from
            // the event is assigned to each chart before it is redrawn.
            if (!Enabled || !Visible) return;

            categoryQuantityTradeView.XYStatus = e.Data;
            categoryQuantityTradeView.Draw();

            categoryIntervalView.XYStatus = e.Data;
            categoryIntervalView.Draw();

            hotPlateOrderView.XYStatus = e.Data;
            hotPlateOrderView.Draw();
        }

        //请求数据
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            //参数不匹配
            if (!this.Equals(e.Data))
                return;

            //下载分价图成交量
            KMinedVolumeIntervalData kMinedData = new KMinedVolumeIntervalData();
            // The request topic is shared with other views, so requests carrying a different
            // object have already returned above. The security is read once into locals that the
            // asynchronous delegates capture; the delegates of both loads share these two
            // variables.
            string kSecurityId = Custom.Data.SecurityID;
            byte kSecurityExchange = Custom.Data.SecurityExchange;
            kMinedData.SecurityID = kSecurityId;
            kMinedData.SecurityExchange = kSecurityExchange;

            // kMinedData is a captured local, so the list assigned in this first delegate is the
            // one the completion delegate merges, caches and draws.
            Utility.ExecuteAsync(delegate
                                 {
                                     // A cached count of 0 or 1 means the whole history is fetched
                                     // from the remoting service; with 2 or more items the cached
                                     // list is reused.
                                     if (Custom.Data.SED.KMinedVolumeIntervalDataList[kSecurityExchange, kSecurityId].Count <= 1)
                                     {
                                         try
                                         {
                                             kMinedData = remoting.GetL2DeepHistoryVolumeIntervalData(kSecurityExchange, kSecurityId, 0,-1);
                                         }
                                         catch (Exception ex)
                                         {
                                             throw ex;
                                         }
                                     }
                                     else
                                     {
                                         kMinedData = Custom.Data.SED.KMinedVolumeIntervalDataList[kSecurityExchange, kSecurityId];
                                     }
                                 }, delegate
                                        {
                                            // When real-time data exists for the security, it is
                                            // appended as one more item dated with the current
                                            // trade date, so today's money flow follows the
                                            // history. A cached list already ending with today's
                                            // item gets that item replaced.
                                            KMinedRealTimeData v = Custom.Data.SED.KMinedRealTimeDataList[kSecurityExchange, kSecurityId];
                                            if (v != null)
                                            {
                                                KMinedDataVolumeIntervalItem item = new KMinedDataVolumeIntervalItem();
                                                item.TradeDate = Custom.Data.SED.StaticInfoList.TradeDate;
                                                item.MoneyFlow1 = v.MoneyFlow1;
                                                item.MoneyFlow2 = v.MoneyFlow2;
                                                item.MoneyFlow3 = v.MoneyFlow3;
                                                item.MoneyFlow4 = v.MoneyFlow4;
                                                item.MoneyFlow5 = v.MoneyFlow5;
                                                item.MoneyFlow6 = v.MoneyFlow6;
                                                item.MoneyFlow7 = v.MoneyFlow7;
                                                // Example: a cached list of three items whose last
                                                // TradeDate equals today's trade date gives last =
                                                // 2, so index 2 is overwritten and the count stays
                                                // 3; an empty list gives last = -1 and the item is
                                                // appended.
                                                int last = kMinedData.Count - 1;
                                                if (last >= 0 && kMinedData[last].TradeDate == item.TradeDate)
                                                    kMinedData[last] = item;
                                                else
                                                    kMinedData.Add(item);
                                            }
                                            // The merged list is stored back into the shared
                                            // cache, where the next request reads it through the
                                            // same indexer and skips the remote fetch when it
                                            // holds more than one item; only the interval chart is
                                            // redrawn.
                                            Custom.Data.SED.KMinedVolumeIntervalDataList.Add(new KMinedVolumeIntervalData[] { kMinedData });
                                            categoryIntervalView.Draw();
                                        },
                                     this);
            //下载分笔成交量
            KMinedVolumeData kMinedVolumeData = new KMinedVolumeData();
            // These reassignments read the current security again and change the variables that
            // the interval load's delegates also capture.
            kSecurityId = Custom.Data.SecurityID;
            kSecurityExchange = Custom.Data.SecurityExchange;
            kMinedVolumeData.SecurityID = kSecurityId;
            kMinedVolumeData.SecurityExchange = kSecurityExchange;

            Utility.ExecuteAsync(delegate
                                 {
                                     // Same rule as the interval load: zero or one cached item
                                     // means the full history is fetched, otherwise the cached
                                     // list is used.
                                     if (Custom.Data.SED.KMinedVolumeDataList[kSecurityExchange, kSecurityId].Count <= 1)
                                     {
                                         try
                                         {
                                             kMinedVolumeData = remoting.GetL2DeepHistoryVolumeData(kSecurityExchange, kSecurityId, 0, -1);
                                         }
                                         catch (Exception ex)
                                         {
                                             throw ex;
                                         }
                                     }
                                     else
                                     {
                                         kMinedVolumeData = Custom.Data.SED.KMinedVolumeDataList[kSecurityExchange, kSecurityId];
                                     }
                                 }, delegate
                                        {
                                            // Today's real-time buy and sell values by order size
                                            // become the last item, replacing today's item of a
                                            // cached list. Nothing is appended when real-time data
                                            // is missing.
                                            KMinedRealTimeData v = Custom.Data.SED.KMinedRealTimeDataList[kSecurityExchange, kSecurityId];
                                            if (v != null)
                                            {
                                                KMinedDataVolumeItem item = new KMinedDataVolumeItem();
                                                item.TradeDate = Custom.Data.SED.StaticInfoList.TradeDate;
                                                item.BiggestBuyTradeValue = v.BiggestBuyTradeValue;
                                                item.BigBuyTradeValue = v.BigBuyTradeValue;
                                                item.MiddleBuyTradeValue = v.MiddleBuyTradeValue;
                                                item.SmallBuyTradeValue = v.SmallBuyTradeValue;
                                                item.BiggestSellTradeValue = v.BiggestSellTradeValue;
                                                item.BigSellTradeValue = v.BigSellTradeValue;
                                                item.MiddleSellTradeValue = v.MiddleSellTradeValue;
                                                item.SmallSellTradeValue = v.SmallSellTradeValue;
                                                // The same last-item test means repeated requests on
                                                // one trade date overwrite today's item instead of
                                                // adding another.
                                                int last = kMinedVolumeData.Count - 1;
                                                if (last >= 0 && kMinedVolumeData[last].TradeDate == item.TradeDate)
                                                    kMinedVolumeData[last] = item;
                                                else
                                                    kMinedVolumeData.Add(item);
                                            }
                                            // Stored back like the interval list; only the
                                            // quantity chart is redrawn when this load completes.
                                            Custom.Data.SED.KMinedVolumeDataList.Add(new KMinedVolumeData[] { kMinedVolumeData });
                                            categoryQuantityTradeView.Draw();
                                        },
                                     this);

            //下载数据
            if (Custom.Data.SED.CurrentStaticInfo.IsIndex && Custom.Data.SecurityExchange != Custom.Data.HotGroupData.SecurityExchange)
                Utility.ExecuteAsync(delegate { Custom.Data.HotGroupData = remoting.GetHotGroupData(Custom.Data.SecurityExchange); }, delegate { hotPlateOrderView.Draw(); }, delegate(Exception ex) { MessageBox.Show(ex.Message); }, this);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler is removed on disposal so shared security-change notifications no
                // longer call Draw on disposed child views.
                Custom.Data.SecurityChanged -= OnSecurityChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls added later are docked first, so the quantity view sits at the very bottom, the
        /// interval view above it, and the ranking view fills the rest. Each chart starts with its
        /// own XYStatus until cursor events replace it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L2AccountHotPlateView));
            BRITEZA.XTrend.GDI.XYStatus xyStatus1 = new BRITEZA.XTrend.GDI.XYStatus();
            BRITEZA.XTrend.GDI.XYStatus xyStatus2 = new BRITEZA.XTrend.GDI.XYStatus();
            BRITEZA.XTrend.GDI.XYStatus xyStatus3 = new BRITEZA.XTrend.GDI.XYStatus();
            this.categoryQuantityTradeView = new BRITEZA.XTrend.GDI.CategoryQuantityTradeView();
            this.categoryIntervalView = new BRITEZA.XTrend.GDI.CategoryIntervalView();
            this.hotPlateOrderView = new BRITEZA.XTrend.GDI.HotPlateOrderView();
            this.SuspendLayout();
            // 
            // categoryQuantityTradeView
            // 
            this.categoryQuantityTradeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.categoryQuantityTradeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryQuantityTradeView.BackgroundImage")));
            this.categoryQuantityTradeView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.categoryQuantityTradeView.Location = new System.Drawing.Point(0, 352);
            this.categoryQuantityTradeView.Name = "categoryQuantityTradeView";
            this.categoryQuantityTradeView.Size = new System.Drawing.Size(200, 150);
            this.categoryQuantityTradeView.TabIndex = 0;
            xyStatus1.ActiveStatus = BRITEZA.XTrend.GDI.ActiveStatus.None;
            xyStatus1.Amount = 20;
            xyStatus1.Count = 0;
            xyStatus1.Current = -1;
            xyStatus1.End = -1;
            xyStatus1.Vernier = false;
            xyStatus1.X = 0F;
            xyStatus1.Y = 0F;
            xyStatus1.Zone = -1;
            this.categoryQuantityTradeView.XYStatus = xyStatus1;
            // 
            // categoryIntervalView
            // 
            this.categoryIntervalView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.categoryIntervalView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryIntervalView.BackgroundImage")));
            this.categoryIntervalView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.categoryIntervalView.Location = new System.Drawing.Point(0, 202);
            this.categoryIntervalView.Name = "categoryIntervalView";
            this.categoryIntervalView.Size = new System.Drawing.Size(200, 150);
            this.categoryIntervalView.TabIndex = 1;
            xyStatus2.ActiveStatus = BRITEZA.XTrend.GDI.ActiveStatus.None;
            xyStatus2.Amount = 20;
            xyStatus2.Count = 0;
            xyStatus2.Current = -1;
            xyStatus2.End = -1;
            xyStatus2.Vernier = false;
            xyStatus2.X = 0F;
            xyStatus2.Y = 0F;
            xyStatus2.Zone = -1;
            this.categoryIntervalView.XYStatus = xyStatus2;
            // 
            // hotPlateOrderView
            // 
            this.hotPlateOrderView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.hotPlateOrderView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hotPlateOrderView.BackgroundImage")));
            this.hotPlateOrderView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hotPlateOrderView.Location = new System.Drawing.Point(0, 0);
            this.hotPlateOrderView.Name = "hotPlateOrderView";
            this.hotPlateOrderView.Size = new System.Drawing.Size(200, 202);
            this.hotPlateOrderView.TabIndex = 3;
            xyStatus3.ActiveStatus = BRITEZA.XTrend.GDI.ActiveStatus.None;
            xyStatus3.Amount = 20;
            xyStatus3.Count = 0;
            xyStatus3.Current = -1;
            xyStatus3.End = -1;
            xyStatus3.Vernier = false;
            xyStatus3.X = 0F;
            xyStatus3.Y = 0F;
            xyStatus3.Zone = -1;
            this.hotPlateOrderView.XYStatus = xyStatus3;
            // 
            // L2AccountHotPlateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hotPlateOrderView);
            this.Controls.Add(this.categoryIntervalView);
            this.Controls.Add(this.categoryQuantityTradeView);
            this.Name = "L2AccountHotPlateView";
            this.Size = new System.Drawing.Size(200, 502);
            this.ResumeLayout(false);
        }
    }
}
