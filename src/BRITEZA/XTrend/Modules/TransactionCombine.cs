/*
 * A stock view that shows transaction details for the current security, or minute data when the
 * security is an index. For other securities it clears the shared Transaction list and requests
 * 1000 items from offset 1. Each usable response that reaches past the list's last Index is
 * appended, sorted and drawn. A short-lived thread then asks for the next page from Count + 1
 * after 20 ms, so paging stops when a response is empty or brings nothing newer. Index requests
 * use tag 0, and each matching minute-data response is appended to MinuteDataList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.GDI.TransactionDetail;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;
using System.Threading;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("交易明细")]
    [SmartPart]
    public class TransactionCombine : JStockView<TransactionDetailControl>
    {
        /// <summary>
        /// These three fields carry the next request's arguments to ReqTransactionData; they are
        /// written just before each request thread starts.
        /// </summary>
        int ThreadOffset = 0;
        byte ThreadSecurityExchange = 0;
        string ThreadSecurityID = "";

        IStockQuote stockQuote = null;

        LinkController linkController = null;

        public TransactionCombine() : base()
        {
            // On a security change, the enabled view redraws and then either asks for minute data
            // (index) or clears the list and restarts paging from offset 1, and finally scrolls to
            // the end.
            Custom.Data.SecurityChanged += new EventHandler<JEventArgs<SecurityData>>(
                delegate(object sender, JEventArgs<SecurityData> e)
                {
                    if (!Enabled) return;

                    DataChart.Draw();

                    if (Custom.Data.SED.CurrentStaticInfo.IsIndex)
                    {
                        // Tag 0 here matches the only tag OnMinuteDataResponse accepts.
                        stockQuote.RequestMinuteData(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 0);
                    }
                    else
                    {
                        Custom.Data.SED.Transaction.Clear();
                        stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 1, 1000);
                    }

                    DataChart.GotoEnd();
                }
            );
            DataChart.DoubleClick += new EventHandler(
            delegate(object sender, EventArgs e)
            {
                linkController.JumpTo(FN.Real);
            }
            );
        }

        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        /// <summary>
        /// 键盘精灵的定位响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Same reload as on a security change, but only when the broadcast target affects this
            // view.
            if (e.Data.Affect(this))
            {
                if (Custom.Data.SED.CurrentStaticInfo.IsIndex)
                {
                    stockQuote.RequestMinuteData(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 0);
                }
                else
                {
                    Custom.Data.SED.Transaction.Clear();
                    stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 1, 1000);
                }

                DataChart.GotoEnd();
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/TRANSACTION_RESPONSE")]
        public void OnTransactionDataResponse(object sender, ResponseEventArgs<Transaction, int> e)
        {
            if (!Enabled) return;
            if (e.Usable)
            {
                if (!Custom.Data.SED.CurrentStaticInfo.IsIndex)
                {
                    if (e.Data.Count > 0)
                    {
                        // Responses for another security are dropped, so a stale page can't mix
                        // into the list.
                        if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
                        {
                            Transaction t = Custom.Data.SED.Transaction;
                            if (t.Count == 0)
                            {
                                //缓冲数据已收满，但又未重置，处理特殊行情，如花千骨停牌情况
                                if (e.Data.Count == 50)
                                {
                                    // Example: right after a clear, a 50-item response whose last
                                    // Index is 1200 is ignored, and since nothing is requested,
                                    // paging stops there.
                                    if (e.Data.Items[e.Data.Count - 1].Index > 1000)
                                        return;
                                }
                            }

                            #region 取短的
                            // True when the list is empty or the response ends past the list's
                            // last Index. If the list ends at 1000, a response ending at 1500 is
                            // appended; one ending at 1000 is dropped, and paging stops.
                            bool bLongest = true;
                            if (t.Count == 0)
                            {
                                bLongest = true;
                            }
                            else
                            {
                                bLongest = (t.Items[t.Count - 1].Index < e.Data.Items[e.Data.Count - 1].Index);
                            }
                            #endregion

                            #region 后续处理
                            if (bLongest)
                            {
                                t.AddRange(e.Data.Items);
                                t.Sort();

                                #region 跳到底端
                                // A page that starts at Index 1 is a first page, so the chart
                                // scrolls to its end.
                                if (e.Data.Items[0].Index == 1) DataChart.GotoEnd();
                                #endregion

                                DataChart.Draw();

                                // Example: once t.Count reaches 1000, the next page is requested
                                // from 1001.
                                ThreadOffset = t.Count+ 1;
                                ThreadSecurityExchange = e.Data.SecurityExchange;
                                ThreadSecurityID = e.Data.SecurityID;
                                // The request goes out on a separate thread, so this handler
                                // returns before the next page is requested.
                                Thread thrd = new Thread(new ThreadStart(ReqTransactionData));
                                thrd.Start();
                               

                            }
                            #endregion
                        }
                    }
                }
            }
        }

        private void ReqTransactionData(){
            // A 20 ms pause before each follow-up request.
            System.Threading.Thread.Sleep(20);
            stockQuote.RequestTransaction(ThreadSecurityExchange, ThreadSecurityID, ThreadOffset, 1000);
        }


        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_DATA_RESPONSE")]
        public void OnMinuteDataResponse(object sender, ResponseEventArgs<MinuteData, int> e)
        {
            if (!Enabled) return;
            if (e.Usable)
            {
                // Only minute data requested with tag 0 is taken, and only while the current
                // security is an index.
                if (e.Tag == 0)
                {
                    if (Custom.Data.SED.CurrentStaticInfo.IsIndex)
                    {
                        if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID)
                        {
                            // The single response is wrapped in a one-element array before being
                            // added to the list.
                            Custom.Data.SED.MinuteDataList.Add(new MinuteData[] {e.Data});
                            DataChart.Draw();
                        }
                    }
                }
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // Only reacts when the request object is this view; transactions continue from Count +
            // 1 without clearing.
            if (Equals(e.Data))
            {
                if (Custom.Data.SED.CurrentStaticInfo.IsIndex)
                {
                    stockQuote.RequestMinuteData(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 0);
                }
                else
                {
                    stockQuote.RequestTransaction(Custom.Data.SecurityExchange, Custom.Data.SecurityID, Custom.Data.SED.Transaction.Count + 1, 1000);
                }
            }
        }
    }
}
