/*
 * Shows F10 data for the current security in one of two ways: as a web page in a browser, or as a
 * classic table filled from two local files that are downloaded when they are missing or out of
 * date. Custom.Data is the shared state. Its current security ID and exchange drive each load, and
 * its SecurityList gives the order for stepping to neighbouring securities. Entry events and the
 * SecurityChanged subscription call LoadF10Data. In table mode it reloads only when the security
 * changes, then either reuses the cached files or starts two asynchronous downloads that
 * initialize the table when they finish. IsWebF10 selects the mode, and LoadF10 sets the neighbour
 * symbols before it loads.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text;
using System.IO;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Core;
using System.IO.IsolatedStorage;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Controls;
using System.Drawing;
using System.Threading;
using BRITEZA.XTrend.GDI;
using System.ComponentModel;

namespace BRITEZA.XTrend.Modules
{
    ///// <summary>
    ///// F10控件
    ///// </summary>
    [SmartPart]
    [CombineInfo("个股资料 -- F10")]
    public class F10 : JUserControl
    {
        private Font printFont;
        private TabControl tabF10;
        private TabPage tabPage1;
        private WebBrowser webF10;
        private TabPage tabPage2;
        private F10TitleTable f10TitleTableControl;
        private Label label1;

        StringReader stringToPrint = null;
        /// <summary>
        /// 记录上一次传入的值，只有当本次得到的值与上次不一样时，才重新读取文件
        /// </summary>
        private string previousId = string.Empty;
        /// <summary>
        /// Paired with previousId. LoadF10Data reloads when either the code or the exchange differs
        /// from the last load, so the same code on another exchange still counts as a new security.
        /// </summary>
        private byte previousExchange = 0;

        /// <summary>
        /// 同时下载F10Text和F10文件
        /// </summary>
        private int count = 0;

        /// <summary>
        /// 下载中
        /// </summary>
        ManualResetEvent waitF10 = new ManualResetEvent(false);
        /// <summary>
        /// Chooses which view LoadF10 and LoadF10Data work on: true means the browser page, false
        /// means the classic table. The constructor sets it to false, and
        /// tabF10_SelectedIndexChanged switches it.
        /// </summary>
        private bool IsWebF10 = true;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///F10初始化
        /// </summary>
        public F10()
        {

            InitializeComponent();

            webF10.IsWebBrowserContextMenuEnabled = false;
            webF10.ScriptErrorsSuppressed = false;

            //当F10箭头导航时，更新F10界面
            Custom.Data.SecurityChanged += (sender, e) =>
                {
                    // Only an enabled control reacts to a change of security. A disabled one keeps
                    // its previousId, so the next load still compares against the last security it
                    // actually showed.
                    if (!Enabled)
                    {
                        return;
                    }
                    LoadF10Data();
                };

            //订阅F10中左右键事件
            f10TitleTableControl.UpChangedStocks += new EventHandler(f10TitleTableControl_UpChangedStocks);
            f10TitleTableControl.DownChangedStocks += new EventHandler(f10TitleTableControl_DownChangedStocks);
            f10TitleTableControl.OnRightButtonClickEsc += (sender, e) =>
                {
                };

            // Setting Parent moves the table out of tabPage2 and makes it a direct child of this
            // control, so it stays visible after tabF10 is hidden below.
            f10TitleTableControl.Parent = this;

            // Starts in table mode. If this stayed true, LoadF10 would return at once and the
            // table's neighbour symbols would never be set.
            IsWebF10 = false;
            tabF10.Visible = false;
        }

        /// <summary>
        /// 被窗体唤醒
        /// </summary>
        protected void OnWaken()
        {
            // Same path as OnInitView: the neighbour symbols are set first, then the data is
            // loaded.
            LoadF10();
        }

        /// <summary>
        /// 当应用程序为只读方式时，冻结该控件
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">返回引用类型的传递参数</param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/IsAllowToReal")]
        public void OnIsAllowToReal(object sender, JEventArgs<bool> e)
        {
            // While the control is enabled it answers the broadcast with false. While disabled,
            // e.Data keeps whatever value the publisher put there.
            if (Enabled)
            {
                //同步到主控件
                e.Data = false;
            }
        }

        /// <summary>
        /// 当进入该控件时，首先执行的方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">目标</param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView is published with a target ID, and only a target that names this exact type
            // by its full type name triggers a load.
            if (e.Data.ID == GetType().FullName)
            {
                LoadF10();
            }
        }

        /// <summary>
        /// 当入口目标改变时
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">目标</param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Unlike OnInitView, this path skips LoadF10, so only the data is reloaded and the
            // neighbour symbols are left as they were.
            if (e.Data.Affect(this))
            {
                LoadF10Data();
                //使F10获得焦点
                Focus();
            }
        }


        /// <summary>
        /// 加载F10菜单
        /// </summary>
        private void LoadF10()
        {
            // Returns at once in web mode, so neither the neighbour symbols nor the data are
            // loaded through this path.
            if (IsWebF10) return;
            // Position of the current security in SecurityList. It is -1 when the security is not
            // in the list, and then nothing is loaded.
            int id = Custom.Data.FindSecurityDataPosition(new BRITEZA.XTrend.Data.SecurityData(Custom.Data.SecurityExchange, Custom.Data.SecurityID));
            int previousID = 0;
            int nextID = 0;
            if (id == -1)
            {
                return;
            }
            else
            {
                // Picks the list positions shown as neighbours, wrapping at both ends once the
                // list has more than two entries. With 5 entries, position 0 gives previous 4 and
                // next 1, position 4 gives previous 3 and next 0, and position 2 gives 1 and 3.
                // With one or two entries, both neighbours are set to the current position itself.
                if (Custom.Data.SecurityList.Count == 1)
                {
                    //只有一个股票时箭头导航时
                    previousID = 0;
                    nextID = 0;
                }
                if (Custom.Data.SecurityList.Count == 2 && id == 0)
                {
                    //只有两个股票时箭头导航时
                    previousID = 0;
                    nextID = 0;
                }
                else if (Custom.Data.SecurityList.Count == 2 && id == 1)
                {
                    //只有两个股票时箭头导航时
                    previousID = 1;
                    nextID = 1;
                }
                if (Custom.Data.SecurityList.Count > 2 && id == 0)
                {
                    //大于两个股票时，第一个股票箭头导航时
                    previousID = Custom.Data.SecurityList.Count - 1;
                    nextID = id + 1;
                }
                else if (Custom.Data.SecurityList.Count > 2 && id == Custom.Data.SecurityList.Count - 1)
                {
                    //大于两个股票时，最后一个股票箭头导航时
                    previousID = id - 1;
                    nextID = 0;
                }
                else if (Custom.Data.SecurityList.Count > 2)
                {
                    previousID = id - 1;
                    nextID = id + 1;
                }

                //根据第几个股票序号取到代码和名字
                string previousSymbol = Custom.Data[Custom.Data.SecurityList[previousID].SecurityExchange].StaticInfoList[Custom.Data.SecurityList[previousID].SecurityID].Symbol;
                string nextSymbol = Custom.Data[Custom.Data.SecurityList[nextID].SecurityExchange].StaticInfoList[Custom.Data.SecurityList[nextID].SecurityID].Symbol;

                //初始化F10
                f10TitleTableControl.InitTableChangeStocks(previousSymbol, nextSymbol);
                //加载F10数据
                LoadF10Data();
            }


        }

        /// <summary>
        /// 当按F10最底端的左键为股票导航时
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void f10TitleTableControl_DownChangedStocks(object sender, EventArgs e)
        {
            // Steps forward one place in SecurityList and wraps from the last entry to the first.
            // The old current becomes the previous neighbour, the following entry becomes current,
            // and the entry after that becomes the next neighbour.
            int id = Custom.Data.FindSecurityDataPosition(new SecurityData(Custom.Data.SecurityExchange, Custom.Data.SecurityID));
            // -1 means the current security is not in the list, and there is nothing to step from.
            if (id == -1)
            {
                return;
            }
            int previousID = 0;
            int nextID = 0;
            int currentID = 0;
            // With one entry, current stays at 0. With two entries, current swaps between
            // positions 0 and 1, and both neighbour labels point at the old position.
            if (Custom.Data.SecurityList.Count == 1)
            {
                //只有一个股票时箭头导航时
                previousID = 0;
                nextID = 0;
                currentID = 0;
            }
            if (Custom.Data.SecurityList.Count == 2 && id == 0)
            {
                //只有两个股票时箭头导航时
                previousID = 0;
                nextID = 0;
                currentID = 1;
            }
            else if (Custom.Data.SecurityList.Count == 2 && id == 1)
            {
                //只有两个股票时箭头导航时
                previousID = 1;
                nextID = 1;
                currentID = 0;
            }
            // With 5 entries: id 4 gives current 0 and next 1, id 3 gives current 4 and next 0,
            // and id 1 gives current 2 and next 3. In every case previous is the old position id.
            if (Custom.Data.SecurityList.Count > 2 && id == Custom.Data.SecurityList.Count - 1)
            {
                //大于两个股票时，最后一个股票箭头导航时
                previousID = id;
                nextID = 1;
                currentID = 0;
            }
            else if (Custom.Data.SecurityList.Count > 2 && id == Custom.Data.SecurityList.Count - 2)
            {
                //大于两个股票时，倒数第二个股票箭头导航时
                previousID = id;
                nextID = 0;
                currentID = id + 1;
            }
            else if (Custom.Data.SecurityList.Count >2 )
            {
                //大于两个股票时
                previousID = id;
                nextID = id + 2;
                currentID = id + 1;
            }

            //根据第几个股票序号取到代码和名字
            string previousSymbol = Custom.Data[Custom.Data.SecurityList[previousID].SecurityExchange].StaticInfoList[Custom.Data.SecurityList[previousID].SecurityID].Symbol;
            string nextSymbol = Custom.Data[Custom.Data.SecurityList[nextID].SecurityExchange].StaticInfoList[Custom.Data.SecurityList[nextID].SecurityID].Symbol;

            //初始化F10
            f10TitleTableControl.InitTableChangeStocks(previousSymbol, nextSymbol);
            // The neighbour symbols are set before the current security changes. This handler does
            // not call LoadF10Data itself; in this control, reloading on a change of security
            // happens in the constructor's SecurityChanged subscription.
            Custom.Data.SetCurrent(Custom.Data.SecurityList[currentID].SecurityExchange, Custom.Data.SecurityList[currentID].SecurityID);
        }

        /// <summary>
        /// 当按F10的左键为股票导航时
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void f10TitleTableControl_UpChangedStocks(object sender, EventArgs e)
        {
            // Mirror of the forward step, moving back one place. The entry before the current
            // becomes current, the one before that becomes the previous neighbour, and the old
            // current becomes the next neighbour.
            int id = Custom.Data.FindSecurityDataPosition(new SecurityData(Custom.Data.SecurityExchange, Custom.Data.SecurityID));
            // -1 means the current security is not in the list, and there is nothing to step from.
            if (id == -1)
            {
                return;
            }
            int previousID = 0;
            int nextID = 0;
            int currentID = 0;
            if (Custom.Data.SecurityList.Count == 1)
            {
                //只有一个股票时箭头导航时
                previousID = 0;
                nextID = 0;
                currentID = 0;
            }
            if (Custom.Data.SecurityList.Count == 2 && id == 0)
            {
                //只有两个股票时箭头导航时
                previousID = 0;
                nextID = 0;
                currentID = 1;
            }
            else if (Custom.Data.SecurityList.Count == 2 && id == 1)
            {
                //只有两个股票时箭头导航时
                previousID = 1;
                nextID = 1;
                currentID = 0;
            }
            // With 5 entries: id 0 gives current 4 and previous 3, id 1 gives current 0 and
            // previous 4, and id 3 gives current 2 and previous 1. In every case next is the old
            // position id.
            if (Custom.Data.SecurityList.Count > 2 && id == 0)
            {
                //大于两个股票时，第一个股票箭头导航时
                previousID = Custom.Data.SecurityList.Count - 2;
                nextID = id;
                currentID = Custom.Data.SecurityList.Count - 1;
            }
            else if (Custom.Data.SecurityList.Count > 2 && id == 1)
            {
                //大于两个股票时，第一个股票箭头导航时
                previousID = Custom.Data.SecurityList.Count - 1;
                nextID = id;
                currentID = id-1;
            }
            else if (Custom.Data.SecurityList.Count >2)
            {
                //大于两个股票时
                previousID = id - 2;
                nextID = id;
                currentID = id - 1;
            }

            //根据第几个股票序号取到代码和名字
            string previousSymbol = Custom.Data[Custom.Data.SecurityList[previousID].SecurityExchange].StaticInfoList[Custom.Data.SecurityList[previousID].SecurityID].Symbol;
            string nextSymbol = Custom.Data[Custom.Data.SecurityList[nextID].SecurityExchange].StaticInfoList[Custom.Data.SecurityList[nextID].SecurityID].Symbol;

            //初始化F10
            f10TitleTableControl.InitTableChangeStocks(previousSymbol, nextSymbol);
            Custom.Data.SetCurrent(Custom.Data.SecurityList[currentID].SecurityExchange, Custom.Data.SecurityList[currentID].SecurityID);
        }

        /// <summary>
        /// 加载F10数据
        /// </summary>
        private void LoadF10Data()
        {
            // Web mode navigates the browser again on every call. The previousId check below
            // applies only to the table.
            if (IsWebF10)
            {
                RichTxtNavigate();
                
            }
            else
            {

                RichTextBox txtF10 = f10TitleTableControl.GetJTextBox();
                txtF10.Enabled = true;

                TableLayoutPanel panelTitle = f10TitleTableControl.GetPanelTitle();

                try
                {
                    // Shows the title panel again, because the catch block below hides it after a
                    // failed load.
                    panelTitle.Visible = true;
                    f10TitleTableControl.Width = Width;
                    f10TitleTableControl.Height = Height;
                    BackColor = Custom.Style.BackColor;

                    // First load: previousId is still empty, so the security is recorded and its
                    // data is read. The table is not cleared on this path.
                    if (string.IsNullOrEmpty(previousId))
                    {
                        previousId = Custom.Data.SecurityID;

                        previousExchange = Custom.Data.SecurityExchange;

                        //标题
                        f10TitleTableControl.SecurityExchangeName = Custom.Data.SED.CurrentStaticInfo.Symbol;
                        f10TitleTableControl.SecurityId = Custom.Data.SecurityID;

                        ReadDataToF10Table();

                    }
                    else if (!previousId.Equals(Custom.Data.SecurityID) || (previousId.Equals(Custom.Data.SecurityID) && !previousExchange.Equals(Custom.Data.SecurityExchange)))
                    {
                        // Reached when the code differs, or when the code matches but the exchange
                        // differs. The table is cleared before the new data is read. When both
                        // match, nothing is reloaded, so repeated events for the same security
                        // leave the table as it is.
                        previousId = Custom.Data.SecurityID;

                        previousExchange = Custom.Data.SecurityExchange;

                        //标题
                        f10TitleTableControl.SecurityExchangeName = Custom.Data.SED.CurrentStaticInfo.Symbol;
                        f10TitleTableControl.SecurityId = Custom.Data.SecurityID;

                        f10TitleTableControl.Clear();

                        ReadDataToF10Table();

                    }
                    else
                    {
                    }
                }
                catch
                {
                    // Any exception from the steps above ends here, including exceptions from
                    // reading the cache or starting the downloads. The title panel is hidden and a
                    // fixed no-data message replaces the text.
                    panelTitle.Visible = false;
                    txtF10.Text = "没有要显示的数据";
                    txtF10.BackColor = Custom.Style.BackColor;

                }
            }

            
        }

        /// <summary>
        /// 读取F10数据,没有文件或改变代码则下载更新文件到本地
        /// </summary>
        private void ReadDataToF10Table()
        {
            // Both cache files are named after the security ID alone, for example X.f10 and X.txt
            // for ID X. They sit in the index or non-index folder picked by GetF10FilePath.
            string physicalPathF10 = GetF10FilePath(string.Format("{0}.{1}", Custom.Data.SecurityID, "f10"));
            string physicalPathF10Text = GetF10FilePath(string.Format("{0}.{1}", Custom.Data.SecurityID, "txt"));

            string id = Custom.Data.SecurityID;

            // Passed as a bare file name, the same name under which the .f10 file is stored above.
            f10TitleTableControl.InfoId = id + ".f10";

            string myTime = Custom.Data.SED.MarketOverview.OrigDate.ToString();

            // The cache is used only when both files exist and the day-of-month of the .f10 file's
            // creation time equals the integer formed from OrigDate's text starting at index 6.
            // Month and year are not part of the comparison.
            if (File.Exists(physicalPathF10) && File.Exists(physicalPathF10Text) && myTime.Length >= 6 && File.GetCreationTime(physicalPathF10).Day == Convert.ToInt32(myTime.Substring(6)))
            {
                //换代码时，直接初始化F10界面
                f10TitleTableControl.Init();

            }
            else
            {
                string urlF10 = string.Empty;
                // An empty configured F10URL falls back to the built-in base address.
                if (string.IsNullOrEmpty(DataConfig.F10URL))
                {
                    urlF10 = "http://203.0.113.10/F10Data/JLF10/";
                }
                else
                {
                    urlF10 = DataConfig.F10URL;
                }
                // Exchanges other than the two handled here use the base URL unchanged. Each
                // handled exchange appends one of two subfolder layouts, chosen by whether the
                // base equals one specific history address.
                if (Custom.Data.SecurityExchange == Const.ExchangeOfSHA)
                {
                    if (urlF10 == "http://203.0.113.10/F10Data/JLF10/History/")
                        urlF10 += "SHase/base/";
                    else
                        urlF10 += "sourceSHa/";
                }
                else if (Custom.Data.SecurityExchange == Const.ExchangeOfSZA)
                {
                    if (urlF10 == "http://203.0.113.10/F10Data/JLF10/History/")
                        urlF10 += "SZnse/base/";
                    else
                        urlF10 += "sourceSZa/";
                }
                // Remote names mirror the local ones: the base URL followed by the ID plus .f10 or
                // .txt.
                string urlF10File = string.Format("{0}{1}.{2}", urlF10, Custom.Data.SecurityID, "f10");
                string urlF10Text = string.Format("{0}{1}.{2}", urlF10, Custom.Data.SecurityID, "txt");

                // Set to 2 before either download starts. Each successful completion for the still-current
                // security takes one off, and the table is initialized only at zero, after both
                // files have been written.
                count = 2;
                // Both downloads run asynchronously, so this method returns before either file
                // exists. The table is initialized later, by the completion handler in
                // DownLoadFile.
                DownLoadFile(urlF10File, physicalPathF10);
                DownLoadFile(urlF10Text, physicalPathF10Text);

            }
        }

        void F10_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the table the same size as this control, the same sizing LoadF10Data applies.
            f10TitleTableControl.Width = Width;
            f10TitleTableControl.Height = Height;
        }

        /// <summary>
        /// 通过WEB下载文件
        /// </summary>
        /// <param name="path">下载地址</param>
        /// <param name="physicalPath">本地文件路径</param>
        private void DownLoadFile(string path, string physicalPath)
        {
            Uri uri = null;
            WebClient webClient = null;
            try
            {
                uri = new Uri(path);
                webClient = new WebClient();
                webClient.Encoding = Encoding.Default;
                // The security ID at the moment the download starts is passed as the user state.
                // The handlers below use it to tell whether the user has moved to another security
                // while the file was downloading.
                webClient.DownloadFileAsync(uri, physicalPath, Custom.Data.SecurityID);
                webClient.DownloadFileCompleted += (sender, e) =>
                        {
                            // A failed or cancelled download leaves no file behind, so it is
                            // fetched again next time and the table is not initialized from it.
                            if (e.Error != null || e.Cancelled)
                            {
                                File.Delete(physicalPath);
                                return;
                            }
                            string strNowCode = e.UserState.ToString();
                            // Completions for a security that is no longer current are ignored, so
                            // they neither count down nor initialize the table. Example: count is
                            // 2, the .f10 file finishes and count becomes 1, the .txt file
                            // finishes and count becomes 0, and then Init runs.
                            if (strNowCode.Equals(Custom.Data.SecurityID))
                            {
                                count--;
                                if (count == 0)
                                {
                                    // Failed or cancelled downloads return above, so both files
                                    // are complete here.
                                    f10TitleTableControl.Init();
                                }
                            }
                        };
                webClient.DownloadProgressChanged += (sender, e) =>
                        {
                            //下载文件进度百分比
                            string nowcode = e.UserState.ToString();
                            // Progress text is written only while the download still belongs to
                            // the current security.
                            if (nowcode.Equals(Custom.Data.SecurityID))
                            {
                                f10TitleTableControl.GetJTextBox().Text = string.Format("完成 {0} 下载进度{1}%", Custom.Data.SecurityID, e.ProgressPercentage);
                            }
                        };

            }
            catch (WebException ex)
            {
                // Only WebException is caught here. Errors that occur after the download starts
                // arrive through e.Error in the completion handler.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 获取F10目录中的文件路径
        /// </summary>
        private string GetF10FilePath(string id)
        {
            string physicalPath = string.Empty;

            string directoryPath;
            // Indexes and other securities keep their files in separate folders.
            // Path.GetDirectoryName drops the trailing backslash, so the combined path is the
            // folder itself.
            if(Custom.Data.SED.CurrentStaticInfo.IsIndex)
                directoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(@"Data\F10\Index\"));
            else
                directoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(@"Data\F10\"));
            // Created on demand so the downloads have a folder to write into.
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
            // The id argument is a file name such as X.f10 and is joined to the folder as it is.
            physicalPath = Path.Combine(directoryPath, id);

            return physicalPath;

        }





        private void PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;
            string line = null;
            // Calculate the number of lines per page
            linesPerPage = ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics);
            while (count < linesPerPage && ((line = stringToPrint.ReadLine()) != null))
            {
                yPos = topMargin + (count * printFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                count++;
            }

            // If there are more lines, print another page.
            if (line != null)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Space:
                    break;
                case Keys.Back:
                    break;
                default:

                    break;
            }
        }
        void tabF10_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 is the browser page and any other tab is the classic table. IsWebF10 is set
            // first so that the load methods take the matching path.
            if (tabF10.SelectedIndex == 0)
            {
                IsWebF10 = true;
                RichTxtNavigate();
            }
            else
            {
                IsWebF10 = false;
                f10TitleTableControl.Visible = true;
                // Calls LoadF10 rather than LoadF10Data, so the neighbour symbols are refreshed as
                // well.
                LoadF10();
            }
        }

        void tabF10_TabIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void RichTxtNavigate()
        {
            // Takes the exchange and ID from the current K-line data, not from
            // Custom.Data.SecurityID as the table path does. The title label shows them as
            // Symbol(ID).
            SecurityStaticInfo staticinfo = Custom.Data[Custom.Data.SED.CurrentKData.SecurityExchange].StaticInfoList[Custom.Data.SED.CurrentKData.SecurityID];
            string symbolAndId = staticinfo.Symbol + "(" + staticinfo.SecurityID.ToString() + ")";
            label1.Text = symbolAndId;

            InstrumentType type = staticinfo.InstrumentType;
            string url = null;
            // Shows the browser and hides the table. tabF10_SelectedIndexChanged makes the table
            // visible again when switching back.
            webF10.Visible = true;
            f10TitleTableControl.Visible = false;
            // Only IDX goes to the index page. Every other type, listed here or not, gets the same
            // main page with the security ID as the c query parameter.
            switch (type)
            {

                case InstrumentType.IDX://指数
                    url = string.Format("http://f10web.example/f10/index/main.jsp?static=1&c={0}", staticinfo.SecurityID);
                    webF10.Navigate(url);
                    break;
                case InstrumentType.BND://债券
                case InstrumentType.CS:
                case InstrumentType.Fund:
                case InstrumentType.LOF:
                case InstrumentType.WRT:
                case InstrumentType.ETF:
                    url = string.Format("http://f10web.example/f10/main.jsp?static=1&c={0}", staticinfo.SecurityID);
                    webF10.Navigate(url);
                    break;
                default:
                    url = string.Format("http://f10web.example/f10/main.jsp?static=1&c={0}", staticinfo.SecurityID);
                    webF10.Navigate(url);
                    break;
            }


        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. base.Dispose takes care of the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a two-tab control fills this control. The first tab holds a title
        /// label docked above the browser, and the second holds the classic table. It also wires
        /// the tab and resize events.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabF10 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.webF10 = new System.Windows.Forms.WebBrowser();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.f10TitleTableControl = new BRITEZA.XTrend.Modules.F10TitleTable();
            this.tabF10.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabF10
            // 
            this.tabF10.Controls.Add(this.tabPage1);
            this.tabF10.Controls.Add(this.tabPage2);
            this.tabF10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabF10.Location = new System.Drawing.Point(0, 0);
            this.tabF10.Name = "tabF10";
            this.tabF10.SelectedIndex = 0;
            this.tabF10.Size = new System.Drawing.Size(1023, 716);
            this.tabF10.TabIndex = 0;
            this.tabF10.TabIndexChanged += new System.EventHandler(this.tabF10_TabIndexChanged);
            this.tabF10.SelectedIndexChanged += new System.EventHandler(this.tabF10_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Black;
            this.tabPage1.Controls.Add(this.webF10);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1015, 691);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "富文本-F10";
            // 
            // webF10
            // 
            this.webF10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webF10.Location = new System.Drawing.Point(3, 41);
            this.webF10.MinimumSize = new System.Drawing.Size(20, 20);
            this.webF10.Name = "webF10";
            this.webF10.Size = new System.Drawing.Size(1009, 647);
            this.webF10.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Black;
            this.tabPage2.Controls.Add(this.f10TitleTableControl);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1015, 691);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "经典F10";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1009, 38);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f10TitleTableControl
            // 
            this.f10TitleTableControl.AutoSize = true;
            this.f10TitleTableControl.BackColor = System.Drawing.Color.Black;
            this.f10TitleTableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f10TitleTableControl.InfoId = "";
            this.f10TitleTableControl.Location = new System.Drawing.Point(3, 3);
            this.f10TitleTableControl.Name = "f10TitleTableControl";
            this.f10TitleTableControl.Padding = new System.Windows.Forms.Padding(2);
            this.f10TitleTableControl.SecurityExchangeName = null;
            this.f10TitleTableControl.SecurityId = null;
            this.f10TitleTableControl.Size = new System.Drawing.Size(1009, 685);
            this.f10TitleTableControl.TabIndex = 1;
            // 
            // F10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tabF10);
            this.Name = "F10";
            this.Size = new System.Drawing.Size(1023, 716);
            this.SizeChanged += new System.EventHandler(this.F10_SizeChanged);
            this.tabF10.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
