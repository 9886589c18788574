/*
 * Shows a newspaper picture in the left panel and caches it in the temp folder, so a file already
 * there is loaded without downloading it again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public partial class AuthorityMediaReportHeader : UserControl
    {
        public AuthorityMediaReportHeader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置报纸图像
        /// </summary>
        /// <param name="newsPaper"></param>
        public void SetNewsPaper(string newsPaper)
        {
            // The file name is whatever follows the first 56 characters of the given URL, so the
            // URL must be at least that long.
            string path = newsPaper.Remove(0, 56); //000956.jpg
            path = Path.Combine(Path.GetTempPath(), path);
            if (!File.Exists(path))
            {
                using (WebClient webClient = new WebClient())
                {
                    Guid guid = Guid.NewGuid();
                    webClient.DownloadFileAsync(new Uri(newsPaper), path, guid);
                    webClient.DownloadFileCompleted += (sender, e) =>
                    {
                        // Only the download tagged with this call's guid that finished without
                        // error or cancellation sets the image.
                        if (e.UserState.Equals(guid) && e.Error == null && !e.Cancelled)
                        {
                            this.pnlNews.BackgroundImage = Image.FromFile(path);
                        }
                    };
                }
            }
            else
            {
                this.pnlNews.BackgroundImage = Image.FromFile(path);
            }
        }

    }
}
