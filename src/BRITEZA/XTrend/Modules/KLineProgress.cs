/*
 * Runs a batch download of day and/or minute K-line data, one security at a time, and shows its
 * progress. Init starts a worker thread that copies the chosen security list into a queue, sets
 * the progress bar maximum and sends the first request through the IStockQuote service. Each
 * KLINE_DATA_RESPONSE event saves the returned data, advances the count and bar under a lock, and
 * lets RequestNextSecurityData send the next request, so requests go out strictly one after
 * another. When a list is used up and fully counted, the over event fires. OnOver, when called,
 * either records the finished download in CustomConfig or reports cancellation, and clears
 * Custom.Data.DownLoadKlineFlag. Label and bar updates made off the UI thread go through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
namespace BRITEZA.XTrend.Modules
{
    public partial class KLineProgress : UserControl
    {
        /// <summary>
        /// Apart from the public setter, only RequestNextSecurityData sets this, once every reply
        /// of the last list has been counted. OnOver reads it to choose between its cancelled and
        /// completed paths.
        /// </summary>
        bool isFinished = false;

        public bool IsFinished
        {
            get { return isFinished; }
            set { isFinished = value; }
        }
        /// <summary>
        /// Checked only after each reply, so setting it stops further requests from the next
        /// response on. Init resets it to false.
        /// </summary>
        bool cancel = false;

        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
        /// <summary>
        /// Selects the plan: DayKline or MinuteKline downloads one list, and any other value runs
        /// the day list and then the minute list.
        /// </summary>
        private DownLoadKlineType kLineType;

        public DownLoadKlineType KLineType
        {
            get { return kLineType; }
            set { kLineType = value; }
        }
        private DownLoadKLineInfo dayKLineInfo;

        /// <summary>
        /// Read only when the day list starts; SDS must hold at least the first security to
        /// request.
        /// </summary>
        public DownLoadKLineInfo DayKLineInfo
        {
            get { return dayKLineInfo; }
            set { dayKLineInfo = value; }
        }
        private DownLoadKLineInfo minuteKLineInfo;

        public DownLoadKLineInfo MinuteKLineInfo
        {
            get { return minuteKLineInfo; }
            set { minuteKLineInfo = value; }
        }
        /// <summary>
        /// total is the size of the list most recently started. downloadedTotal counts responses
        /// and is reset to 0 in OnOver and when the minute list follows the day list.
        /// </summary>
        int total = 0;
        /// <summary>
        /// Counts responses up to total. With a list of 3, the label shows 0, 1 and 2, and the
        /// count reads 3 after the last reply, which is when it equals total and the list is
        /// treated as done.
        /// </summary>
        int downloadedTotal = 0;
        /// <summary>
        /// 下载线程
        /// </summary>
        public System.Threading.Thread thread = null;
        /// <summary>
        /// Injected through StockQuoteService. While it is null, StartDownLoad sends nothing, and
        /// the queue moves on only when a response event arrives.
        /// </summary>
        IStockQuote stockQuote = null;
        //同步锁
        object obj = new object();
        
        /// <summary>
        /// 下载的数据集合
        /// </summary>
        private List<SecurityData> downLoadListDay = null;
        /// <summary>
        /// For the combined type, null also marks the day phase as still running. StartDownLoads
        /// resets it to null, and StartDownLoadMinuteKLines replaces it with a list once the day
        /// phase ends.
        /// </summary>
        private List<SecurityData> downLoadListMinute = null;

        /// <summary>
        /// Dates are packed as Y*10000 + M*100 + D, so month 3, day 2 of a year Y becomes Y0302 as
        /// one integer.
        /// </summary>
        int beginDateDay;
        int endDateDay;
        int beginDateMinute;
        int endDateMinute;
        /// <summary>
        /// Invoked from inside the response handler while its lock is held, on whatever thread
        /// delivered that response.
        /// </summary>
        EventHandler overHandler;

        /// <summary>
        ///  完成事件
        /// </summary>
        public event EventHandler over
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { overHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { overHandler -= value; }
        }


        public KLineProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// IStockQuote服务
        /// </summary>
        [BRITEZA.RENRILIN.MVC.ServiceDependency()]
        public IStockQuote StockQuoteService
        {
            // Marked for the framework's service injection; there is no getter, and the field is
            // read only by StartDownLoad.
            set { stockQuote = value; }
        }

        /// <summary>
        /// With flag true, this starts the worker thread and sets the global download flag; with
        /// flag false, it only shows the message. KLineType and the info objects must be set before
        /// a true call, because the thread reads them at once.
        /// </summary>
        public void  Init(bool flag,string message)
        {
            if (flag)
            {
                cancel = false;
                Custom.Data.DownLoadKlineFlag = true;
                // The worker only sends the first request. Every later request is sent from the
                // response handler, so the thread's own work is short.
                thread = new System.Threading.Thread(new System.Threading.ThreadStart(StartDownLoads));
                thread.Start();
                
            }
            else
            {
                this.jLabelMessage.Text = message;
            }

        }
        /// <summary>
        /// 停止当前下载线程
        /// </summary>
        public void OnOver(object sender, EventArgs e)
        {
            // Both branches reset the count and the bar, clear the item label and the global flag,
            // then abort the worker thread and pause briefly.
            if (this.isFinished==false)//没有完成
            {
                downloadedTotal = 0;
                progressBarCurrent.Value = 0;
                ShowPointMessage("下载被取消！");
                ShowCurrentDownloadSecurityData(string.Empty);
                Custom.Data.DownLoadKlineFlag = false;
                thread.Abort();
                System.Threading.Thread.Sleep(100);
            }
            else
            {
                downloadedTotal = 0;
                progressBarCurrent.Value = 0;
                ShowPointMessage("下载完成！");
                // Only the completed path stores the finish flag and the market's OrigDate as the
                // download date, then saves the config.
                MarketOverview mo = Custom.Data.SED.MarketOverview;
                CustomConfig.DownLoadKlineFinishFlag = "1";
                CustomConfig.DownLoadKlineDateTime = mo.OrigDate;
                // DownLoadKlineAterFlag becomes 1 only when OrigTime equals exactly this value,
                // and 0 for any other time.
                if (mo.OrigTime == 150340)
                {
                    CustomConfig.DownLoadKlineAterFlag = 1;
                }
                else
                {
                    CustomConfig.DownLoadKlineAterFlag = 0;
                }
                Config.Save();
                ShowCurrentDownloadSecurityData(string.Empty);
                Custom.Data.DownLoadKlineFlag = false;
                thread.Abort();
                System.Threading.Thread.Sleep(100);
            }
            
        }
        /// <summary>
        /// 开始一个下载线程
        /// </summary>
        private void StartDownLoads()
        {
            // Any type other than day or minute downloads the day list and then, once every day
            // reply has arrived, the minute list.
            switch (kLineType)
            {
                case DownLoadKlineType.DayKline:
                    StartDownLoadDayKLines();
                    break;
                case DownLoadKlineType.MinuteKline:
                    StartDownLoadMinuteKLines();
                    break;
                default:
                    // Clearing the minute queue marks the day phase as active, both for
                    // StartDownLoad and for RequestNextSecurityData.
                    downLoadListMinute = null;
                    StartDownLoadDayKLines();
                    break;
            }
        }
        /// <summary>
        /// 下载所有要下载的日线Kline数据
        /// </summary>
        private void StartDownLoadDayKLines()
        {
            // A fresh queue is built on every call, even when dayKLineInfo is null; in that case
            // the queue stays empty and no request is sent.
            downLoadListDay = new List<SecurityData>();
            if (null != this.dayKLineInfo)
            {
                // The queue is a copy of SDS, so it is used up without changing the caller's list.
                downLoadListDay.AddRange(dayKLineInfo.SDS);
                total = downLoadListDay.Count;
                // total and the bar maximum are set before the first request goes out, so this
                // list's count is in place before its first reply.
                SetProcessBarMaxValue(total);
                this.beginDateDay = dayKLineInfo.BeginDate.Year * 10000 + dayKLineInfo.BeginDate.Month * 100 + dayKLineInfo.BeginDate.Day;
                this.endDateDay = dayKLineInfo.EndDate.Year * 10000 + dayKLineInfo.EndDate.Month * 100 + dayKLineInfo.EndDate.Day;
                ShowPointMessage(dayKLineInfo.Message);
                // The head is taken off and requested here, and every later security is dequeued
                // by RequestNextSecurityData after a reply. Remove deletes the first matching
                // item, which is the head itself.
                SecurityData sd = downLoadListDay[0];
                downLoadListDay.Remove(sd);
                StartDownLoad(sd);
            }
        }
        /// <summary>
        /// 下载所有要下载的分钟线Kline数据
        /// </summary>
        private void StartDownLoadMinuteKLines()
        {
            // The same steps as the day list, with its own queue and dates. For the combined type,
            // this call also ends the day phase, since the minute queue stops being null.
            downLoadListMinute = new List<SecurityData>();
            if (null != this.minuteKLineInfo)
            {
                downLoadListMinute.AddRange(minuteKLineInfo.SDS);
                total = downLoadListMinute.Count;
                SetProcessBarMaxValue(total);
                this.beginDateMinute = minuteKLineInfo.BeginDate.Year * 10000 + minuteKLineInfo.BeginDate.Month * 100 + minuteKLineInfo.BeginDate.Day;
                this.endDateMinute = minuteKLineInfo.EndDate.Year * 10000 + minuteKLineInfo.EndDate.Month * 100 + minuteKLineInfo.EndDate.Day;
                ShowPointMessage(minuteKLineInfo.Message);
                SecurityData sd = downLoadListMinute[0];
                downLoadListMinute.Remove(sd);
                StartDownLoad(sd);
            }
        }
        /// <summary>
        /// 想StockQuote请求要下载的数据
        /// </summary>
        /// <param name="sd">股票标识</param>
        private void StartDownLoad(SecurityData sd)
        {
            if (null != stockQuote)
            {
                // The third argument is 1 on every day path and 2 on every minute path. The
                // combined type picks between them by whether the minute queue exists yet.
                switch (KLineType)
                {
                    case DownLoadKlineType.DayKline:
                         stockQuote.RequestKLineData(sd.SecurityExchange, sd.SecurityID, (byte)1, (byte)1, beginDateDay, endDateDay);
                        break;
                    case DownLoadKlineType.MinuteKline:
                        stockQuote.RequestKLineData(sd.SecurityExchange, sd.SecurityID, (byte)2, (byte)1, beginDateMinute, endDateMinute);
                        break;
                    default:
                        if (downLoadListMinute == null)
                            stockQuote.RequestKLineData(sd.SecurityExchange, sd.SecurityID, (byte)1, (byte)1, beginDateDay, endDateDay);
                        else
                            stockQuote.RequestKLineData(sd.SecurityExchange, sd.SecurityID, (byte)2, (byte)1, beginDateMinute, endDateMinute);
                        break;
                }
             }
        }


        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/KLINE_DATA_RESPONSE")]
        public void OnKLineDataResponse(object sender, ResponseEventArgs<KLineData, KLineDataResponseTag> e)
        {
            string message;
            // The lock handles one response at a time, so the count, the queues and the next
            // request change for only one reply at once.
            lock (obj)
            {
                // A reply with no data, or with exchange 0, is not saved but is still counted and
                // still moves the queue on, so the batch keeps going past it.
                if (e.Data != null && e.Data.SecurityExchange!=0)
                {
                    KLineDataManager.SaveSingleKLineData(e.Data, e.Tag.KLineType);
                }

                // The label shows the count before this reply, and the bar then takes the
                // incremented value. With total 4, the first reply shows "0/4" and sets the bar to
                // 1. The guard keeps the count from passing total.
                if (total != 0 && downloadedTotal < total)
                {
                    message = string.Format("{0}{1}{2}", downloadedTotal, "/", total); ;
                    this.ShowCurrentDownloadSecurityData(message);
                    this.SetProcessBar(++downloadedTotal, total);
                }
                // Called even when the count is already full, so the end of a list is detected on
                // the same reply that fills it.
                RequestNextSecurityData();
            }
        }

        /// <summary>
        /// 请求List容器中保存的下一个数据
        /// </summary>
        private void RequestNextSecurityData()
        {
            //下载日线
            if (null != downLoadListDay && downLoadListDay.Count == 0 && KLineType == DownLoadKlineType.DayKline)//当没有数据源时
            {
                // For DayKline, the run ends once the queue is empty and every reply has been
                // counted; otherwise it is only marked unfinished.
                if (downloadedTotal == total)
                {
                    IsFinished = true;
                    if (overHandler != null)
                    {
                        overHandler(this, EventArgs.Empty);
                    }
                }
                else
                {
                    IsFinished = false;
                }
            }
            //下载分钟线
            else if (null != downLoadListMinute && downLoadListMinute.Count == 0 && KLineType == DownLoadKlineType.MinuteKline)//当没有数据源时
            {
                if (downloadedTotal == total)
                {
                    IsFinished = true;
                    if (overHandler != null)
                    {
                        overHandler(this, EventArgs.Empty);
                    }
                }
                else
                {
                    IsFinished = false;
                }
            }
            else
            {
                // Each of the three blocks below needs Cancel to be false, and at most one
                // applies, because each one tests a different KLineType.
                if (Cancel == false && null != downLoadListDay && downLoadListDay.Count != 0 && KLineType == DownLoadKlineType.DayKline)//当没有被取消 并且有数据时 并且没有处于下载状态时重新加载下一个任务
                {
                    SecurityData sd = downLoadListDay[0];
                    downLoadListDay.Remove(sd);
                    StartDownLoad(sd);
                }
                if (Cancel == false && null != downLoadListMinute && downLoadListMinute.Count != 0 && KLineType == DownLoadKlineType.MinuteKline)//当没有被取消 并且有数据时 并且没有处于下载状态时重新加载下一个任务
                {
                    SecurityData sd = downLoadListMinute[0];
                    downLoadListMinute.Remove(sd);
                    StartDownLoad(sd);
                }
                if (Cancel == false && KLineType != DownLoadKlineType.DayKline && KLineType != DownLoadKlineType.MinuteKline)
                {
                    // Combined type, day phase: keep dequeuing day securities. Once the queue is
                    // empty and every day reply is in, reset the count and start the minute phase,
                    // which sets total to the minute count.
                    if (downLoadListMinute == null)
                    {
                        if (null != downLoadListDay && downLoadListDay.Count != 0)
                        {
                            SecurityData sd = downLoadListDay[0];
                            downLoadListDay.Remove(sd);
                            StartDownLoad(sd);
                        }
                        else if (downloadedTotal == total)
                        {
                            // Reset before the minute list starts, so the minute replies count
                            // from 0 against the new total.
                            downloadedTotal = 0;
                            StartDownLoadMinuteKLines();
                        }
                    }
                    else if (downLoadListMinute.Count != 0)
                    {
                        SecurityData sd = downLoadListMinute[0];
                        downLoadListMinute.Remove(sd);
                        StartDownLoad(sd);
                    }
                    else if (downloadedTotal == total)
                    {
                        // The combined type ends only after the minute phase has been used up and
                        // fully counted.
                        IsFinished = true;
                        if (overHandler != null)
                        {
                            overHandler(this, EventArgs.Empty);
                        }
                    }
                }
                // Cancel is acted on only here, when neither single-type end branch above matched.
                // OnOver then takes its unfinished path, since IsFinished is false.
                if (Cancel == true && IsFinished == false)
                {

                    this.OnOver(this, EventArgs.Empty);
                }

            }
        }
        /// <summary>
        /// 改变显示进度的Label的文字
        /// </summary>
        /// <param name="name"></param>
        private delegate void ShowPointMessageCallBack(string name);
        /// <summary>
        /// 显示当前下载的文件
        /// </summary>
        /// <param name="name"></param>
        private delegate void ShowCurrentDownloadFileNameCallBack(string name);
        /// <summary>
        /// 改变显示剩余项目文字
        /// </summary>
        /// <param name="visible"></param>
        private delegate void ChangeItemVisibleCallBack(bool visible);
        /// <summary>
        /// 设置进度条进度
        /// </summary>
        /// <param name="current">当前进度</param>
        /// <param name="total">总进度</param>
        private delegate void SetProcessBarCallBack(int current, int total);
        /// <summary>
        /// 设置进度条的最大值
        /// </summary>
        /// <param name="maxCount">进度条最大值</param>
        private delegate void SetProcessBarMaxValueCallBack(int maxCount);
        /// <summary>
        /// 改变消息文字的Label
        /// </summary>
        /// <param name="name"></param>
        private void ShowPointMessage(string name)
        {
            // Off the UI thread, this re-enters itself on the UI thread through Invoke, which
            // waits until the label is updated. The catch only rethrows.
            if (this.jLabelMessage.InvokeRequired)
            {
                try
                {
                    ShowPointMessageCallBack showPointMessage = new ShowPointMessageCallBack(this.ShowPointMessage);
                    this.Invoke(showPointMessage, new object[] { name });
                }
                catch
                {
                    throw;
                }
            }
            else
            {
                this.jLabelMessage.Text = name;
            }
        }
        /// <summary>
        /// 显示当前下载的文件名
        /// </summary>
        /// <param name="name">下载的文件名</param>
        private void ShowCurrentDownloadSecurityData(string name)
        {
            // The same cross-thread handling as ShowPointMessage, for the right-hand label that
            // shows the count.
            if (this.labelCurrentItem.InvokeRequired)
            {
                try
                {
                    ShowCurrentDownloadFileNameCallBack showCurrentDownloadFileName = new ShowCurrentDownloadFileNameCallBack(this.ShowCurrentDownloadSecurityData);
                    this.Invoke(showCurrentDownloadFileName, new object[] { name });
                }
                catch
                {
                    throw;
                }
            }
            else
            {
                this.labelCurrentItem.Text = name;
            }
        }
        /// <summary>
        /// 改变项目剩余量
        /// </summary>
        /// <param name="visible">是否可见</param>
        private void ChangeItemVisible(bool visible)
        {
            if (this.labelCurrentItem.InvokeRequired)
            {
                try
                {
                    ChangeItemVisibleCallBack changeItemVisible = new ChangeItemVisibleCallBack(this.ChangeItemVisible);
                    this.Invoke(changeItemVisible, new object[] { visible });
                }
                catch
                {
                    throw;
                }
            }
            else
            {
                this.labelCurrentItem.Visible = visible;
            }
        }
        /// <summary>
        /// 设置进度条的当前值
        /// </summary>
        /// <param name="current">当前进度</param>
        /// <param name="total">总进度</param>
        private void SetProcessBar(int current, int total)
        {
            if (this.progressBarCurrent.InvokeRequired)
            {
                try
                {
                    SetProcessBarCallBack setProcessBarCurrent = new SetProcessBarCallBack(this.SetProcessBar);
                    // On the cross-thread path, the update is dropped once the control is
                    // disposed. Values above total are ignored on both paths.
                    if (!this.IsDisposed)
                    {
                        if (current <= total)
                        {
                            this.Invoke(setProcessBarCurrent, new object[] { current, total });
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                catch
                {
                    throw;
                }
            }
            else
            {
                if (current <= total)
                {
                    this.progressBarCurrent.Value = current;
                }
            }
        }
        /// <summary>
        /// 设置进度条的最大值
        /// </summary>
        /// <param name="maxCount"></param>
        private void SetProcessBarMaxValue(int maxCount)
        {
            if (this.progressBarCurrent.InvokeRequired)
            {
                try
                {
                    SetProcessBarMaxValueCallBack setProcessBarMaxValue = new SetProcessBarMaxValueCallBack(this.SetProcessBarMaxValue);
                    // The disposed check covers only the cross-thread path; on the UI thread the
                    // maximum is set directly.
                    if (!this.IsDisposed)
                    {
                        this.Invoke(setProcessBarMaxValue, new object[] { maxCount });
                    }
                    else
                    {
                        return;
                    }
                }
                catch
                {
                    throw;
                }
            }
            else
            {
                this.progressBarCurrent.Maximum = maxCount;
            }
        }

       


    }
}
