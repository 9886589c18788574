/*
 * Shows the current index's transaction list in an IndexTransReportChart and keeps it fresh.
 * Transactions are requested on init, on each security switch and, once the view has been entered,
 * every three seconds by a timer that CloseView turns off. Responses for the current security
 * replace the shared transaction items and redraw the chart, and double-clicking the chart jumps
 * to the trade ticker through the link controller.
 */
using System;
using System.Windows.Forms;

using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.GDI;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 指数行情
    /// </summary>
    [SmartPart]
    public class IndexTransReportView : StockChartView<IndexTransReportChart>
    {
        private IStockQuote stockQuote = null;
        /// <summary>
        /// Created lazily on the first EntryView and then only enabled or disabled.
        /// </summary>
        Timer timer = null;
        private LinkController linkController = null;

        /// <summary>
        /// 构造体：绑定消息的相应
        /// </summary>
        public IndexTransReportView()
        {
            // 注册切换股票事件
            Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
            {
                if (!this.Enabled) return;

                // The chart is redrawn with what is already held before fresh transactions for the
                // new security are requested.
                this.DataChart.Draw();
                if (this.Enabled)
                {
                    this.stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);
                }
            };

            // linkController is read at click time, so the value injected after construction is
            // the one used.
            DataChart.DoubleClick += delegate { linkController.JumpTo(FN.TradeTicker); };
        }

        /// <summary>
        /// 获取或设置股票详细服务
        /// </summary>
        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { this.stockQuote = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { this.linkController = value; }
        }

        /// <summary>
        /// 定时器响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (!this.Enabled) return;

            // Requests go out only while OrigTime lies within 91500 to 150200 inclusive; at 150300
            // the tick sends nothing but the timer keeps running.
            if (Custom.Data.SED.MarketOverview.OrigTime >= 91500 && Custom.Data.SED.MarketOverview.OrigTime <= 150200)
            {
                this.stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);
            }
        }

        /// <summary>
        /// 为视图注册对Init事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                this.DataChart.Draw();
                this.stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, -1, 50);
            }
        }

        /// <summary>
        /// 为视图注册对Entry事件
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            if (e.Data.Affect(this))
            {
                this.DataChart.Draw();
                // The timer is built once and reused, so repeated entries never attach a second
                // Tick handler.
                if (this.timer == null)
                {
                    this.timer = new Timer();
                    // Interval is in milliseconds, so the view polls every three seconds.
                    timer.Interval = 3000;
                    this.timer.Tick += new System.EventHandler(this.timer_Tick);
                }
                this.timer.Enabled = true;
            }
        }

        /// <summary>
        /// 为视图注册对Close事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/CloseView")]
        public void OnCloseView(object sender, JEventArgs<object> e)
        {
            // Only a CloseView aimed at this instance stops polling; the timer is kept so the next
            // entry can re-enable it.
            if (e.Data.Equals(this))
            {
                if (this.timer != null) timer.Enabled = false;
            }
        }

        /// <summary>
        /// 响应指数成交实时行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/TRANSACTION_RESPONSE")]
        public void OnTransactionDataResponse(object sender, ResponseEventArgs<Transaction, int> e)
        {
            if (!this.Enabled) return;

            if (e.Usable)
            {
                // Replies for another security are dropped.
                if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
                {
                    // Items are replaced rather than appended, so each response is the full list
                    // the chart draws.
                    Custom.Data.SED.Transaction.Items = e.Data.Items;
                    this.DataChart.Draw();
                }
            }
        }
    }
}
