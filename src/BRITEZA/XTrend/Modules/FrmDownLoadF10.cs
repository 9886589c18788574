/*
 * Shows a small, fixed-size, topmost dialog that downloads the .f10 and .txt files for one code
 * from a base URL into the local F10 folder, using a DownLoadF10Progress control. Init builds the
 * two download entries and hosts the progress control. The form closes itself once that control
 * reports it has finished. Closing while a download runs pauses the worker and asks the user, and
 * on cancel the partial files are removed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.GDI;
using System.Collections.Generic;
using BRITEZA.XTrend.Controls;
using System.ComponentModel;
using System.Threading;
using System.Net;
using System.IO;
using System.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;

    public partial class FrmDownLoadF10 : FrmBRITEZA
    {
        #region Private Field

        private string infoId = string.Empty;//代码; 
        private string url = string.Empty;
        private DownLoadF10Progress f10Progress = null;
        private List<DownloadFileInfo> list = null;
        #endregion

        #region ctor

        /// <summary>
        /// infoId and url are only stored here. They are used in Init, which OnLoad calls, so both
        /// must be set when the form is built.
        /// </summary>
        public FrmDownLoadF10(string infoId, string url)
        {
            InitializeComponent();
            this.infoId = infoId;
            this.url = url;
            
        }

        #endregion

        #region override function
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                CenterToScreen();
                TopMost = true;
            }
            Init();

        }

        #endregion

        #region Public Event

        public event EventHandler over;

        #endregion

        #region Public Properties

        /// <summary>
        /// 下载进度条
        /// </summary>
        public DownLoadF10Progress F10Progress
        {
            get { return f10Progress; }
        }

        #endregion

        #region 初始化函数
        /// <summary>
        /// 初始化函数制
        /// </summary>
        private void Init()
        {
            list = new List<DownloadFileInfo>();
            // The base URL, the code and the extension are joined with no separator. A base ending
            // in "/" followed by code X gives ".../X.f10", so the base must carry its own trailing
            // separator. Both local files share one path stem.
            list.Add(new DownloadFileInfo(string.Format("{0}{1}{2}", url, infoId, ".f10")
                                            , string.Format("{0}{1}", GetF10FilePath(infoId), ".f10")
                                            , 5));
            list.Add(new DownloadFileInfo(string.Format("{0}{1}{2}", url, infoId, ".txt")
                                            , string.Format("{0}{1}", GetF10FilePath(infoId), ".txt")
                                            , 2000));
            f10Progress = new DownLoadF10Progress(list);
            f10Progress.Parent = this;
            f10Progress.Location = new Point(0,5);
            f10Progress.Select();
            f10Progress.Show();
            f10Progress.Visible = true;
            // Subscribed after the control is shown. The handler closes the form only when
            // IsFinished is true, so an over raised by the cancel path leaves the form open.
            f10Progress.over += new EventHandler(f10Progress_over);
        }

        #endregion

        #region 当下载完成以后发生的事件
        private void f10Progress_over(object sender, EventArgs e)
        {
            if (f10Progress.IsFinished)
            {   
                Close();
            }
        }
        /// <summary>
        /// 目标路径
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private  string GetF10FilePath(string id)
        {
            string f10Path = string.Empty;
            string path;
            // The folder is chosen from the current security's IsIndex flag in Data, not from the
            // id argument.
            if (Data.SED.CurrentStaticInfo.IsIndex)
            {
                // GetDirectoryName drops the trailing separator, so "Data\F10\Index\" becomes
                // "Data\F10\Index" before it is combined with the application base directory.
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                                                Path.GetDirectoryName(@"Data\F10\Index\"));
            }
            else
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                                                Path.GetDirectoryName(@"Data\F10\"));
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }           
            f10Path = Path.Combine(path, id);
            return f10Path;
        }
        #endregion

        #region 退出要做个判断
        private void FrmDownLoadF10_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the worker still downloads, it is paused while the question is shown. On No it
            // resumes and the close is cancelled. On Yes it is stopped, the client is cancelled and
            // unhooked, and partial files are removed. A worker that has ended is left alone.
            if (f10Progress != null && f10Progress.thread.IsAlive && !f10Progress.IsFinished)   //判断一下是否已经产生了f10Progress                                 
            {
                f10Progress.thread.Suspend();
                // IsFinished is checked again after Suspend because the download may have finished
                // between the first check and the pause.
                if (!f10Progress.IsFinished &&
                DialogResult.No == MessageBox.Show("正在下载，是否取消？", "个股资料下载", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Cancelling the close keeps the form open, and the worker resumes where it
                    // was paused.
                    e.Cancel = true;
                    f10Progress.thread.Resume();//恢复线程；
                }
                else if (!f10Progress.IsFinished)//还没有下载完成时
                {
                    f10Progress.thread.Resume();//恢复线程 
                    f10Progress.thread.Abort();
                    Thread.Sleep(10);//当前线程sleep 10ms；
                    if (null != f10Progress.DownloadClient)
                    {
                        f10Progress.DownloadClient.CancelAsync();
                    }
                    //强行中断
                    if (f10Progress.DownloadClient != null)
                    {
                        f10Progress.DownloadClient.CancelAsync();
                        f10Progress.DownloadClient.DownloadFileCompleted -= new AsyncCompletedEventHandler(f10Progress.DownloadClient_DownloadFileCompleted);
                        f10Progress.DownloadClient.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(f10Progress.DownloadClient_DownloadProgressChanged);
                    }
                    // Releases whatever is waiting on DownloadEvent, so nothing stays blocked
                    // after the worker has been stopped.
                    f10Progress.DownloadEvent.Set(); //将DownloadEvent进行

                    // File.Delete does nothing for a file that was never created, so both entries
                    // are removed without checking which downloads had started.
                    foreach (DownloadFileInfo item in list)
                    {
                        File.Delete(item.PhysicalPath);
                    }
                    //设置取消进度条
                    f10Progress.OnOver(this, new EventArgs());
                }
            }
        }
        #endregion
    }
}
