/*
 * A dialog that lists, page by page, the entrusts at one price for the current security.
 * ResetReqPara must run before each showing: it stores flag and price, resets the page offset and
 * clears the view. Showing the form sends the first request. Each accepted response adds its rows
 * and, if it held a full page, asks for the next page from the offset it reported.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.GDI.Stock
{
    /// <summary>
    /// 某价位的逐笔委托：当前证券在该价位上的买（Flag 0）或卖（Flag 1）委托按时间列出。
    /// 对话框被缓存重用，每次显示前用 ResetReqPara 换价位；数据按页（每页 500 笔）取完为止。
    /// </summary>
    public class DetailPriceToTime : FrmDialog
    {
        private const int CountPerRequest = 500;

        private IStockQuote stockQuote = null;
        private MarketEntrustView entrustView = new MarketEntrustView();
        private byte flag = 0;
        private float price = 0;
        /// <summary>
        /// Offset for the next request. It starts at 1 and moves only to the Offset carried by an
        /// accepted response.
        /// </summary>
        private int offset = 1;

        public DetailPriceToTime()
        {
            this.ClientSize = new Size(420, 460);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Icon = Custom.GetFormIcon();
            entrustView.Dock = DockStyle.Fill;
            this.Controls.Add(entrustView);
            // The first page is requested only when the form is shown, so a reused dialog must be
            // reset before each Show.
            this.Shown += delegate { Request(); };
        }

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        /// <summary>
        /// 换成另一价位（或另一方向）的委托：清掉已有的明细，显示时从头取起。
        /// </summary>
        public void ResetReqPara(byte flag, float price)
        {
            this.flag = flag;
            this.price = price;
            this.offset = 1;
            this.Text = string.Format("{0}[{1}] 价位 {2} 的{3}委托", Custom.Data.SED.CurrentStaticInfo.Symbol, Custom.Data.SecurityID,
                price.ToString("F" + Custom.Style.Decimals), flag == 0 ? "买" : "卖");
            entrustView.ClearData();
            // SalesFlag is true for flag 0, false for any other flag.
            entrustView.SalesFlag = flag == 0;
            entrustView.SecurityExchange = Custom.Data.SecurityExchange;
            entrustView.SecurityID = Custom.Data.SecurityID;
            entrustView.Draw();
        }

        private void Request()
        {
            // Without an injected service, nothing is requested.
            if (stockQuote != null)
            {
                stockQuote.RequestDeleDetailInTime(Custom.Data.SecurityExchange, Custom.Data.SecurityID, flag, price, offset, CountPerRequest);
            }
        }

        /// <summary>
        /// 只收本价位、本方向、本证券的应答；满一页时接着取下一页。
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/DELEGATE_DETAIL_INTIME_RESPONSE")]
        public void OnTimeDetailResponse(object sender, ResponseEventArgs<DeleDetailInTime> e)
        {
            if (!e.Usable || !this.Visible)
                return;
            // A response is used only if price, flag, exchange and ID all match this dialog's
            // request. The price match is exact float equality.
            if (e.Data.Price != price || e.Data.Flag != flag
                || e.Data.SecurityExchange != entrustView.SecurityExchange || e.Data.SecurityID != entrustView.SecurityID)
                return;
            // 重复或过时的页（Offset 未前进）不要
            if (e.Data.Offset <= offset)
                return;
            offset = e.Data.Offset;
            entrustView.AddData(e.Data);
            // A page shorter than 500 ends the chain: 1200 entrusts arrive as pages of 500, 500
            // and 200, after three requests.
            if (e.Data.Items.Count == CountPerRequest)
            {
                Request();
            }
        }
    }
}
