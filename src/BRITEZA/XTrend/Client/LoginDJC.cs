/*
 * Login dialog that checks credentials through the account controller, saves them to XTrendConfig,
 * and closes with OK only after the init data has arrived. btnLogin_Click copies the chosen host
 * and proxy settings into XTrendConfig and Custom, then calls Login, which may clear cached data,
 * calls ConnectedCode, and either shows the mapped error or saves the credentials. Published
 * events do the rest: OnAuthenicated requests init data, and OnDataResponsed sets DialogResult.
 * Error and disconnect events show a message and re-enable the button. SetMsg writes only while
 * btnLogin is disabled, so the button's state decides whether status text appears.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using BRITEZA.XTrend.Client.Properties;
using BRITEZA.XTrend.Common;

using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using Custom = BRITEZA.XTrend.Common.Custom;


namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 登录界面
    /// </summary>
    [SmartPart]
    public partial class LoginDJC : FrmBRITEZA
    {
        /// <summary>
        /// Filled through the write-only properties below; handlers use them without null checks,
        /// so injection must happen before the form raises or receives events.
        /// </summary>
        private OperController operController = null;
        private InitController initController = null;
        private AccountController accountController = null;
        private AppController appController;

        public LoginDJC()
        {
            InitializeComponent();
            // Mono 的状态栏缺省按系统方式绘制，把透明背景画成黑色，提示看不见；用 Windows 的缺省方式。
            this.statusStrip.RenderMode = ToolStripRenderMode.ManagerRenderMode;
        }

        [CreateNew]
        public OperController OperController
        {
            set { this.operController = value; }
        }

        [CreateNew]
        public InitController InitController
        {
            set { this.initController = value; }
        }

        [CreateNew]
        public AccountController AccountController
        {
            set { this.accountController = value; }
        }

        /// <summary>
        /// LoginView_VisibleChanged dereferences this on every visibility change, so it must be set
        /// before the form is first shown.
        /// </summary>
        public AppController AppController
        {
            set
            {
                this.appController = value;
            }
        }

        #region event handler
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Authenicated")]
        public void OnAuthenicated(object sender, EventArgs e)
        {
            // While the form is hidden, authentication events do not make this form request init
            // data.
            if (this.Visible)
                this.initController.RequestInitData();
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Disconnected")]
        public void OnDisconnected(object sender, EventArgs e)
        {
            // The message is set before SetBtn(true) because SetMsg ignores text once the button
            // is enabled; swapping the two calls would drop the message.
            this.SetMsg("连接已断开！");
            this.SetBtn(true);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/QuickWin/AuthError")]
        public void OnQWError(object sender, ResponseEventArgs<Exception> e)
        {
            // Same order as OnDisconnected: show the exception text while the button is still
            // disabled, then re-enable it.
            this.SetMsg(e.Data.Message);
            this.SetBtn(true);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/AuthError")]
        public void OnAuthError(object sender, ResponseEventArgs<Exception> e)
        {
            this.SetMsg(e.Data.Message);
            this.SetBtn(true);
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/InitData/DataResponsed")]
        public void OnDataResponsed(object sender, JEventArgs<string, bool> e)
        {
            // Tag true means the data loaded: the status is cleared and setting DialogResult
            // closes the modal dialog with OK. Otherwise Data holds the text to show.
            if (e.Tag)
            {
                this.SetMsg(string.Empty);
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                this.SetMsg(e.Data);
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/Account/Entry")]
        public void OnEntry(object sender, EventArgs e)
        {
            // Only clears the status if the button was disabled, then re-enables it and reloads
            // the saved credentials; an exception while reading the config leaves the remaining
            // fields as they were.
            this.SetMsg(string.Empty);
            this.btnLogin.Enabled = true;
            try
            {
                this.txtUserID.Text = XTrendConfig.UserID;
                this.txtPassword.Text = XTrendConfig.Password;
                this.chkRemember.Checked = XTrendConfig.RememberPassword;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Returns true unless IsDeleteData is exactly "0", and then resets it to "0", so a pending
        /// clear is reported once. For example, "1" returns true and stores "0", and the next call
        /// returns false.
        /// </summary>
        private bool DeleteDataFile()
        {
            bool retB = true;
            string tmp = XTrendConfig.IsDeleteData;
            if (tmp == "0")
                retB = false;
            if (retB)
            {
                XTrendConfig.IsDeleteData = "0";
            }
            return retB;
        }
        /// <summary>
        /// SSO验证
        /// </summary>
        private void Login()
        {
            // Short-circuit: with the checkbox ticked, DeleteDataFile is not called and the config
            // flag is left for a later login.
            if (this.ckBReinit.Checked || this.DeleteDataFile())
            {
                //删除数据缓存
                this.initController.ClearData();
                SetMsg("清除数据完毕");
                this.ckBReinit.Checked = false;
               
            }

            // Disabling first lets SetMsg write status text, and stops Enter from starting a
            // second attempt, since OnKeyPress checks Enabled.
            this.btnLogin.Enabled = false;
            this.SetMsg("用户认证中...");
            string retsLogin = accountController.ConnectedCode(this.txtUserID.Text, this.txtPassword.Text);
            // A result that cannot be parsed keeps -10 and falls into the error branch, where the
            // default case shows the raw string; for example, "abc" is displayed as is.
            long iResSSO = -10;
            try
            {
                iResSSO = Convert.ToInt64(retsLogin);
            }
            catch (Exception)
            {
            }
            if (iResSSO < 0)
            {
                //SSO错误处理：-1：用户名密码不匹配,-2:无权限    
                string errReason = string.Empty;
                switch (retsLogin)
                {
                    case "-1":
                        errReason = "SSO错误：（310001）用户名密码不匹配";
                        break;
                    case "-2":
                        errReason = "SSO错误：（310002）无权限（未购买过)";
                        break;
                    case "-3":
                        errReason = "SSO错误：（310003）权限过期（购买过)(SSOERR:310003）";
                        break;
                    case "-4":
                        errReason = "SSO错误：（310004）用户已经在多台机器上安装此产品(SSOERR:310004)";
                        break;
                    default:
                        errReason = retsLogin;
                        break;
                }
                this.SetMsg(errReason);
                this.btnLogin.Enabled = true;
            }
            else
            {
                // The user ID is always saved, but the password only when remember is checked,
                // otherwise it is blanked. The button stays disabled until a later event
                // re-enables it or closes the dialog.
                XTrendConfig.UserID = this.txtUserID.Text;
                XTrendConfig.Password = this.chkRemember.Checked ? this.txtPassword.Text : string.Empty;
                XTrendConfig.RememberPassword = this.chkRemember.Checked;
                Config.Save();
                this.SetMsg("正在连接行情服务器");
            }
        }

        private void SetBtn(bool enabled)
        {
            // Event handlers may run off the UI thread; the call is re-posted to the button's
            // thread with the same argument.
            if (this.btnLogin.InvokeRequired)
            {
                this.btnLogin.Invoke(new Action<bool>(SetBtn), new object[] { enabled });
            }
            else
            {
                this.btnLogin.Enabled = enabled;
            }
        }


        private void SetMsg(string msg)
        {
            // Checks InvokeRequired on the form but invokes through the status strip; both belong
            // to the form's UI thread.
            if (this.InvokeRequired)
            {
                this.statusStrip.Invoke(new Action<string>(SetMsg), new object[] { msg });
            }
            else
            {
                if (!this.btnLogin.Enabled)
                    this.lblMsg.Text = msg;
            }
        }
        #endregion

        #region protected methods
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            switch (e.KeyChar)
            {
                case '\r':
                    // Enter runs the same path as clicking, but only when no attempt is in
                    // progress; Escape cancels the dialog.
                    if (this.btnLogin.Enabled)
                        btnLogin_Click(this.btnLogin, EventArgs.Empty);
                    break;
                case (char)Keys.Escape:
                    base.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        #endregion

        #region control event
        private void btnLogin_Click(object sender, EventArgs e)
        {
            this.SetMsg("登录中...");

            // The selected host name is stored in both settings.
            XTrendConfig.HostName = comboHost.Text;//界面选择的当前服务器名称
            XTrendConfig.tmp_host = comboHost.Text;

            //设置连接
            
            Custom.Proxy = (byte)(int)XTrendConfig.ProxyType;
            // A ProxyType of zero skips copying, leaving whatever proxy fields Custom already
            // holds.
            if (Custom.Proxy != 0)
            {
                Custom.IsCheckUser = XTrendConfig.IsCheckUser == "1";
                Custom.proxyhost = XTrendConfig.ProxyHost;
                Custom.proxyport = XTrendConfig.ProxyPort;
                Custom.proxyname = XTrendConfig.ProxyUser;
                Custom.proxypasswd = XTrendConfig.ProxyPassword;
            }

            // Copies HostList without the selected host; Remove drops only the first match, or
            // nothing if absent. For example, [A, B, C] with B chosen gives [A, C].
            List<string> lstHost = new List<string>();
            foreach (string s in XTrendConfig.HostList)
            {
                lstHost.Add(s);
            }
            lstHost.Remove(comboHost.Text);
            XTrendConfig.TmpHostList = lstHost;

            this.Login();
        }

        /// <summary>
        /// Opens the communication settings through the operator controller's named command.
        /// </summary>
        private void lnkXTrendConfig_Click(object sender, EventArgs e)
        {
            this.operController.ExecuteCommand("CommunicationSetting");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }
        #endregion

        private void jLinkbtnRegister_Click(object sender, EventArgs e)
        {
            // Opens the address stored under this resource key with the system's default handler.
            Process.Start(Resx.GetObject<string>("RegisterAgreementUrl"));
        }

        private void jLinkBtnFindPW_Click(object sender, EventArgs e)
        {
            Process.Start(Resx.GetObject<string>("RetrievePasswordUrl"));
        }

        private void LoginDJC_Load(object sender, EventArgs e)
        {
            // If HostList is null, the two designer items stay as the combo's contents.
            if (XTrendConfig.HostList != null)
            {
                this.comboHost.DataSource = XTrendConfig.HostList;
            }
            // An empty saved host name selects "上海服务器" by default.
            this.comboHost.SelectedItem = XTrendConfig.HostName == string.Empty ? "上海服务器" : XTrendConfig.HostName;

            // Falls back to the second entry when the selected item is the empty string and the
            // list has more than one entry.
            if (this.comboHost.SelectedItem == (object)string.Empty && this.comboHost.Items.Count > 1)
            {
                this.comboHost.SelectedIndex = 1;
            }

            // On first use, the shown host becomes the saved host name.
            if (XTrendConfig.HostName == string.Empty)
            {
                XTrendConfig.HostName = this.comboHost.Text;
            }

            // When the form is visible during Load, cached minute and K-line lists for both
            // exchanges, the guide data and the share data are emptied.
            if (this.Visible)
            {
                Custom.Data[Const.ExchangeOfSHA].MinuteMinedDataList.Clear();
                Custom.Data[Const.ExchangeOfSHA].KMinedRealTimeDataList.Clear();
                Custom.Data[Const.ExchangeOfSZA].MinuteMinedDataList.Clear();
                Custom.Data[Const.ExchangeOfSZA].KMinedRealTimeDataList.Clear();
                Custom.QWGuideData.ClearData();
                Custom.Data[Const.ExchangeOfSHA].MinuteDataList.Clear();
                Custom.Data[Const.ExchangeOfSZA].MinuteDataList.Clear();
                Custom.Data[Const.ExchangeOfSHA].KMinedValueDataList.Clear();
                Custom.Data[Const.ExchangeOfSZA].KMinedValueDataList.Clear();
                Custom.TranscationShareData.Clear();
            }


        }

        private void LoginView_VisibleChanged(object sender, EventArgs e)
        {
            // The timer is switched on when the form hides and off when it shows. The label is
            // cleared directly, bypassing SetMsg's check on the button.
            this.appController.setTimer(!this.Visible);
            this.lblMsg.Text = string.Empty;
        }

        private void comboHost_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
