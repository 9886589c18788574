/*
 * Shows a SimpleK chart as one cell of the multi-security grid. When the grid enters it with a
 * security that differs from its current one, it shows any locally read daily K-lines and requests
 * history. On every entry it requests the day's K-line and a market snapshot, and it redraws when
 * a matching response arrives. Double-click opens the real-time page for its security, and paging
 * and arrow keys are passed to the grid controller.
 */
using System;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;
using KLineType = BRITEZA.XTrend.Data.KLineRequestType;


namespace BRITEZA.XTrend.Modules
{
    public class SimpleKLineView : JStyleChart<SimpleK>
    {
        private IStockQuote stockQuote = null;
        private MultiUniformController multiUniformController;
        private LinkController linkController = null;


        #region 初始化

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        [CreateNew]
        public MultiUniformController MultiUniformController
        {
            set { multiUniformController = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        #endregion

        #region 事件响应

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/MultiUniform/EntryView")]
        public void OnEntryView(object sender, JEventArgs<object, SecurityData> e)
        {
            // Only entries aimed at this view go on; e.Tag carries the security.
            if (this.Equals(e.Data))
            {
                //检查股票代码
                bool changed = Diagram.SecurityData.Equals(e.Tag.SecurityExchange, e.Tag.SecurityID) == false;
                // changed is taken before these assignments overwrite the diagram's security.
                // Reversing that order would make it always false.
                Diagram.SecurityData.SecurityExchange = e.Tag.SecurityExchange;
                Diagram.SecurityData.SecurityID = e.Tag.SecurityID;
                if (changed)
                {
                    // Stored daily data is drawn first, before any response arrives. If nothing is
                    // read (null), the chart is left unchanged.
                    KLineData data = KLineDataManager.ReadKLineData(Diagram.SecurityData, KLineType.KC_DAY_CLOSE);
                    if (data != null)
                    {
                        Custom.Data.SED.CurrentKData.GetKLineData(KLineType.KC_DAY_CLOSE).ResetItems(data.Items);
                        Draw();
                    }

                    // For a new security, history is requested backward from the market's
                    // OrigDate, with -200 as the last argument.
                    stockQuote.RequestKLineData(Diagram.SecurityData.SecurityExchange, Diagram.SecurityData.SecurityID,
                        KLineType.KC_DAY_CLOSE, KLineDirectionType.BA_BACKWARD, Custom.Data.SED.MarketOverview.OrigDate, -200);
                }

                // On every entry, whether or not the security changed, this requests the daily
                // item for OrigDate alone and a fresh snapshot.
                stockQuote.RequestKLineData(Diagram.SecurityData.SecurityExchange, Diagram.SecurityData.SecurityID, KLineType.KC_DAY_CLOSE, KLineDirectionType.BA_FORWARD,
                             Custom.Data.SED.MarketOverview.OrigDate, Custom.Data.SED.MarketOverview.OrigDate);
                stockQuote.RequestMarketData(Diagram.SecurityData.SecurityExchange, Diagram.SecurityData.SecurityID);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/KLINE_DATA_RESPONSE")]
        public void OnKLineDataResponse(object sender, ResponseEventArgs<KLineData, KLineDataResponseTag> e)
        {
            if (Enabled == false)
            {
                //如果当前页面不是可见的，就不执行以下操作
                return;
            }

            if (e.Usable)
            {
                // Only a response for this view's own exchange and ID triggers a redraw.
                if (e.Data.SecurityExchange == Diagram.SecurityData.SecurityExchange && e.Data.SecurityID == Diagram.SecurityData.SecurityID)
                {
                    Draw();
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MD_SNAPSHOT_RESPONSE")]
        public void OnMarketDataResponse(object sender, ResponseEventArgs<MarketData> e)
        {
            if (Enabled == false)
            {
                //如果当前页面不是可见的，就不执行以下操作
                return;
            }

            if (e.Usable)
            {
                if (e.Data.SecurityExchange == Diagram.SecurityData.SecurityExchange && e.Data.SecurityID == Diagram.SecurityData.SecurityID)
                {
                    // The snapshot is stored in the shared data before Draw so that the drawing
                    // can read it.
                    Custom.Data[e.Data.SecurityExchange].MarketDataList.Add(new MarketData[] { e.Data });
                    Draw();
                }
            }
        }

        #endregion

        protected override void OnDoubleClick(EventArgs e)
        {
            // The current security is set before the jump, so the real-time page opens on it.
            Custom.Data.SetCurrent(Diagram.SecurityData.SecurityExchange, Diagram.SecurityData.SecurityID);
            linkController.JumpTo(FN.Real);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // PageUp and PageDown move a page back and forward. Up shrinks the grid, Down
                // grows it, and Right does nothing.
                case Keys.PageUp: multiUniformController.Paginate(false); ; break;
                case Keys.PageDown: multiUniformController.Paginate(true); break;
                case Keys.Up: multiUniformController.Zoom(false); break;
                case Keys.Down: multiUniformController.Zoom(true); break;
                case Keys.Right:; break;
            }
        }
    }
}
