/*
 * Hosts a browser control that opens a page for the current security when an EntryView event
 * targets it. OnEntryView runs OnAffect, which fills url from the two target parameters, and then
 * OnExecute, which navigates to url; that order matters because url starts empty. Index securities
 * get IndexURL unchanged, while others get StockUrl used as a format string.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.ServiceAgents;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{ 
    [CombineInfo("F9")]
    public partial class F9Combine : JUserControl
    {
        private string url = string.Empty;
        private string indexUrl, stockUrl;

        /// <summary>
        /// The setter stores null as an empty string, so an assigned value is never null.
        /// </summary>
        [TargetParameter("IndexURL")]
        public string IndexURL
        {
            get { return this.indexUrl; }
            set { this.indexUrl = value == null ? string.Empty : value; }
        }

        [TargetParameter("StockUrl")]
        public string StockUrl
        {
            get { return this.stockUrl; }
            set { this.stockUrl = value == null ? string.Empty : value; }
        }

        public F9Combine()
        {
            InitializeComponent();
            Custom.Data.SecurityChanged
                += delegate(object sender, JEventArgs<SecurityData> e)
                {
                    if (!this.Enabled) return;
                    MessageBox.Show("Custom.Data.SecurityChanged");
                  
                };
        }

        protected void OnAffect()
        {
            // For a non-index security, {0} in StockUrl is replaced by the security ID; e.g.
            // StockUrl "page?code={0}" with ID "600000" gives "page?code=600000".
            this.url = Custom.Data.SED.CurrentStaticInfo.IsIndex
                ? this.indexUrl
                : String.Format(this.stockUrl, Custom.Data.SecurityID);
        }

        /// <summary>
        /// 进入视图时按目标参数定出网址并打开
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Only when Affect(this) returns true is the URL rebuilt and navigation run; otherwise
            // the event is ignored.
            if (e.Data.Affect(this))
            {
                OnAffect();
                OnExecute();
            }
        }

        protected void OnExecute()
        {
            this.webBrowser.Navigate(this.url);
        }

        private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            
        }

        private void webBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            MessageBox.Show("this.App.SetProgress");
        }
    }
}
