/*
 * A WinForms control that downloads a list of files one after another on a worker thread and shows
 * the progress in two bars. On Load it creates DownloadEvent unsignaled and starts
 * ProgressDownload on a new thread. The worker starts each file with WebClient.DownloadFileAsync
 * and then blocks on EveryDownloadEvent until DownloadClient_DownloadFileCompleted signals it. The
 * label, the bars and the final Exit reach the UI thread through Invoke. When the loop ends,
 * IsFinished tells whether the list was emptied, Exit disposes the control and raises over, and
 * DownloadEvent is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Threading;

namespace BRITEZA.XTrend.Modules
{
    public class DownLoadF10Progress : UserControl
    {
        /***************************************
         下载进度条控件
         ****************************************/
        #region 成员

        //表示下载是否完成
        private bool isFinished = false;
        /// <summary>
        /// True only when the worker emptied the list; it is written before Exit runs, so handlers
        /// of over can read it.
        /// </summary>
        public bool IsFinished
        {
            get { return isFinished; }
            set { isFinished = value; }
        }

        //完成事件
        private EventHandler overHandler;
        /// <summary>
        /// Both accessors are Synchronized, so they lock on this instance while adding or removing
        /// a handler.
        /// </summary>
        public event EventHandler over
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { overHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { overHandler -= value; }
        }

        /// <summary>
        /// The sender and e arguments are ignored: subscribers always receive this control and a
        /// new EventArgs.
        /// </summary>
        public void OnOver(object sender, EventArgs e)
        {
            if (overHandler != null)
            {
                overHandler(this, new EventArgs());
            }
        }

        //下载文件列表
        private List<DownloadFileInfo> downloadFileList = new List<DownloadFileInfo>();
        /// <summary>
        /// The constructor stores the caller's list object itself, and the worker removes each file
        /// after a successful download, so after a run the caller's list holds only the files not
        /// fetched.
        /// </summary>
        public List<DownloadFileInfo> DownloadFileList
        {
            get { return downloadFileList; }
            set { downloadFileList = value; }
        }

        //下载、写文件对象
        private WebClient downloadClient = null;
        /// <summary>
        /// Replaced by a new WebClient for each file and set back to null after that file
        /// completes.
        /// </summary>
        public WebClient DownloadClient
        {
            get { return downloadClient; }
            set { downloadClient = value; }
        }

        //下载文件列表事件
        private ManualResetEvent downloadEvent = null;
        /// <summary>
        /// Polled before each file; setting it from outside stops the loop once the current file
        /// finishes, and the worker sets it itself after Exit, so a waiter learns when the run is
        /// over.
        /// </summary>
        public ManualResetEvent DownloadEvent
        {
            get { return downloadEvent; }
            set { downloadEvent = value; }
        }

        //下载文件事件
        private ManualResetEvent everyDownloadEvent = null;
        /// <summary>
        /// Reset before each download starts and set by the completion handler on success and on
        /// failure alike, which releases the blocked worker.
        /// </summary>
        public ManualResetEvent EveryDownloadEvent
        {
            get { return everyDownloadEvent; }
            set { everyDownloadEvent = value; }
        }
        private bool cancel = false;
        /// <summary>
        /// When true, the label, bar and Exit helpers return at once if called off the UI thread,
        /// so no UI update, no disposal and no over event happen from the worker.
        /// </summary>
        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
        private bool OK = false;
        /// <summary>
        /// Set by the completion handler on error or cancellation; the worker then breaks out,
        /// leaving that file in the list.
        /// </summary>
        private bool downloadFailed = false;


        public Thread thread = null;
        #endregion

        #region CallBack方法
        /// <summary>
        /// Each delegate matches a helper so that the helper can re-invoke itself on the UI thread.
        /// </summary>
        private delegate void ExitCallBack();
        private delegate void SetProcessBarCallBack(int current, int total);
        private delegate void ShowCurrentDownloadFileNameCallBack(string name);
        #endregion

        #region 构造方法
        /// <summary>
        /// Only builds the child controls and stores the list; downloading starts when Load fires.
        /// </summary>
        public DownLoadF10Progress(List<DownloadFileInfo> downloadFileList)
        {
            InitializeComponent();
            DownloadFileList = downloadFileList;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadProgress_Load(object sender, EventArgs e)
        {
            // Created signaled and then reset at once, so the worker's loop condition starts out
            // true.
            DownloadEvent = new ManualResetEvent(true);
            DownloadEvent.Reset();
            thread = new Thread(new ThreadStart(ProgressDownload));
            thread.Start();
        }
        /// <summary>
        /// total is the sum of every file's Size; downloadedTotal is the sum of the Sizes of
        /// completed files. The progress formula adds BytesReceived / 1024 to downloadedTotal,
        /// mixing these sums with kilobyte counts.
        /// </summary>
        private long total = 0;
        private long downloadedTotal = 0;

        /// <summary>
        /// 循环下载
        /// </summary>
        private void ProgressDownload()
        {
            EveryDownloadEvent = new ManualResetEvent(false);
            foreach (DownloadFileInfo downloadFile in DownloadFileList)
            {
                total += downloadFile.Size;
            }
            // A zero timeout makes this a poll, not a wait; the loop runs while the event is
            // unsignaled.
            while (!DownloadEvent.WaitOne(0, false))
            {
                if (DownloadFileList.Count == 0) break;

                // Always takes the head of the list; the removal after a successful download moves
                // the next file up.
                DownloadFileInfo downloadFileInfo = DownloadFileList[0];
                ShowCurrentDownloadFileName(downloadFileInfo.FileName);
                DownloadClient = new WebClient();
                DownloadClient.Encoding = Encoding.Default;
                DownloadClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadClient_DownloadProgressChanged);
                DownloadClient.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadClient_DownloadFileCompleted);
                // Reset before the async start so a signal left over from the previous file can't
                // release the wait early.
                EveryDownloadEvent.Reset();
                // The file info is passed as user state and read back in the completion handler.
                DownloadClient.DownloadFileAsync(new Uri(downloadFileInfo.DownloadURL), downloadFileInfo.PhysicalPath, downloadFileInfo);

                // Blocks the worker until the completion handler sets the event.
                EveryDownloadEvent.WaitOne();
                DownloadClient.Dispose();
                DownloadClient = null;

                if (downloadFailed) break;
                DownloadFileList.Remove(downloadFileInfo);
            }
            // A non-empty list here means the loop was stopped through DownloadEvent or a failed
            // download before every file was fetched.
            if (DownloadFileList.Count == 0)
            {
                IsFinished = true;
                Exit();
            }
            else
            {
                IsFinished = false;
                Exit();
            }
            // Exit called from the worker uses Invoke, which waits until the UI thread has
            // disposed the control and raised over, so waiters on this event are released only
            // after that.
            DownloadEvent.Set();
        }

        /// <summary>
        /// 完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DownloadClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            DownloadFileInfo downloadFileInfo = e.UserState as DownloadFileInfo;
            // A failed or cancelled call stops the loop, leaving the item in the list.
            if (e.Error != null || e.Cancelled)
            {
                downloadFailed = true;
                EveryDownloadEvent.Set();
                return;
            }
            // Every successful call adds its Size and the item is then removed.
            downloadedTotal += downloadFileInfo.Size;
            OK = false;
            // The current-file bar is reset to 0 and the total bar shows completed sizes as a
            // percentage: with total 300 and a first file of Size 100, it shows 100 * 100 / 300 =
            // 33.
            SetProcessBar(0, (int)(((downloadedTotal) * 100 / total)));
            EveryDownloadEvent.Set();
        }

        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DownloadClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            OK = false;
            // Example: downloadedTotal 100, total 300 and BytesReceived 51200 give (100 + 50) *
            // 100 / 300 = 50 on the total bar, while the current bar takes WebClient's own
            // percentage for the file.
            SetProcessBar(e.ProgressPercentage, (int)((downloadedTotal + e.BytesReceived / 1024) * 100 / total));
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置当前下载文件名
        /// </summary>
        /// <param name="name"></param>
        private void ShowCurrentDownloadFileName(string name)
        {
            // Called from the worker, it re-calls itself through Invoke so that the label is
            // written on the UI thread.
            if (labelCurrentItem.InvokeRequired)
            {
                if (Cancel) return;
                try
                {
                    ShowCurrentDownloadFileNameCallBack showCurrentDownloadFileName = new ShowCurrentDownloadFileNameCallBack(ShowCurrentDownloadFileName);
                    // Invoke throws InvalidOperationException when the control has no window
                    // handle, for example after disposal; that case is ignored so the worker
                    // carries on.
                    this.Invoke(showCurrentDownloadFileName, new object[] { name });
                }
                catch (InvalidOperationException)
                {
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                labelCurrentItem.Text = name;
            }
        }

        /// <summary>
        /// 设置进度条
        /// </summary>
        /// <param name="current"></param>
        /// <param name="total"></param>
        private void SetProcessBar(int current, int total)
        {
            if (progressBarCurrent.InvokeRequired)
            {
                if (Cancel) return;
                try
                {
                    SetProcessBarCallBack setProcessBar = new SetProcessBarCallBack(SetProcessBar);
                    // A disposed control is skipped rather than invoked.
                    if (!this.IsDisposed)
                    {
                        this.Invoke(setProcessBar, new object[] { current, total });
                        OK = true;
                    }
                    else
                        return;

                }
                catch (InvalidOperationException)
                {
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                // ProgressBar rejects values outside Minimum..Maximum (0 to 100 by default) with
                // ArgumentOutOfRangeException.
                progressBarCurrent.Value = current;
                progressBarTotal.Value = total;
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void Exit()
        {
            // Off the UI thread, Exit re-calls itself through Invoke; on the UI thread it disposes
            // the control before raising over.
            if (this.InvokeRequired)
            {
                if (Cancel) return;
                try
                {
                    ExitCallBack exitCallBack = new ExitCallBack(Exit);
                    if (null != exitCallBack)
                    {
                        this.Invoke(exitCallBack);
                    }
                }
                catch (InvalidOperationException)
                {
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                this.Dispose();
                OnOver(this, new EventArgs());
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container; the base call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// progressBarCurrent shows the percentage of the current file and progressBarTotal shows
        /// overall progress.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBarCurrent;
        private System.Windows.Forms.ProgressBar progressBarTotal;
        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.Label jLabel2;
        private System.Windows.Forms.Label labelCurrentItem;

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBarCurrent = new System.Windows.Forms.ProgressBar();
            this.progressBarTotal = new System.Windows.Forms.ProgressBar();
            this.labelCurrentItem = new System.Windows.Forms.Label();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBarCurrent
            // 
            this.progressBarCurrent.Location = new System.Drawing.Point(12, 15);
            this.progressBarCurrent.Name = "progressBarCurrent";
            this.progressBarCurrent.Size = new System.Drawing.Size(320, 12);
            this.progressBarCurrent.Step = 1;
            this.progressBarCurrent.TabIndex = 1;
            // 
            // progressBarTotal
            // 
            this.progressBarTotal.Location = new System.Drawing.Point(12, 55);
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Size = new System.Drawing.Size(320, 12);
            this.progressBarTotal.Step = 1;
            this.progressBarTotal.TabIndex = 1;
            // 
            // labelCurrentItem
            // 
            this.labelCurrentItem.AutoSize = true;
            this.labelCurrentItem.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrentItem.Location = new System.Drawing.Point(84, 0);
            this.labelCurrentItem.Name = "labelCurrentItem";
            this.labelCurrentItem.Size = new System.Drawing.Size(0, 12);
            this.labelCurrentItem.TabIndex = 0;
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jLabel2.Location = new System.Drawing.Point(10, 40);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(53, 12);
            this.jLabel2.TabIndex = 4;
            this.jLabel2.Text = "总进度：";
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Location = new System.Drawing.Point(10, 0);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(65, 12);
            this.jLabel1.TabIndex = 0;
            this.jLabel1.Text = "正在下载：";
            // 
            // DownLoadF10Progress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.labelCurrentItem);
            this.Controls.Add(this.jLabel2);
            this.Controls.Add(this.jLabel1);
            this.Controls.Add(this.progressBarTotal);
            this.Controls.Add(this.progressBarCurrent);
            this.Name = "DownLoadF10Progress";
            this.Size = new System.Drawing.Size(338, 76);
            this.Load += new System.EventHandler(this.DownloadProgress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
