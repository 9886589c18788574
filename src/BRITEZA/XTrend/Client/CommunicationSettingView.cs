/*
 * Loads the remoting, quote-socket and proxy settings from CustomConfig and XTrendConfig into the
 * dialog's controls. It keeps the proxy fields' enabled state in step with the chosen proxy type
 * and the user-check box. On OK it checks the values, writes them back, calls Config.Save and sets
 * DialogResult.OK. Proxy types travel through the combo box as display captions, so
 * getProxyTypeToCaption and getProxyCaptionToType must stay exact inverses. Selecting items in
 * OnLoad fires the combo and check-box handlers, so the order of the assignments there decides
 * which values end up shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.ExceptionHandlers;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.Remoting;
using System.Net;
using System.Net.Sockets;
using BRITEZA.XTrend.Net;

namespace BRITEZA.XTrend.Client
{
    [SmartPart]
    public partial class CommunicationSettingView : FrmDialog
    {
        public CommunicationSettingView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this icon replaces the one that method loaded
            // from the form's resources.
            this.Icon = Custom.GetFormIcon();
        }

        private IStockQuote stockQuote = null;
        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set { stockQuote = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Setting SelectedIndex here fires comboChannelType_SelectedValueChanged, which writes
            // 443 or 80 into the port box; the stored port is loaded afterwards, so it wins. A
            // stored type other than TCP or HTTP leaves nothing selected, and btnOK_Click would
            // then store null as the channel type.
            switch (CustomConfig.RemotingChannelType)
            {
                case "TCP":
                    comboChannelType.SelectedIndex = 0;
                    break;
                case "HTTP":
                    comboChannelType.SelectedIndex = 1;
                    break;
                default:
                    break;
            }

            txtRemotingHost.Text = string.Empty.Equals(CustomConfig.RemotingDNS) ? "remote-server.example" : CustomConfig.RemotingDNS;
            // A stored port of 0 counts as unset and is shown as 80; for example 0 gives "80" and
            // 9000 gives "9000".
            txtRemotingPort.Text = CustomConfig.RemotingPort.Equals(0) ? "80" : CustomConfig.RemotingPort.ToString();

            // Empty host or port strings fall back to fixed defaults; unlike the remoting port,
            // the quote port is held as a string, so only emptiness is tested here.
            txtHQhost.Text = string.Empty.Equals(XTrendConfig.SocketHost) ? "quote-server.example" : XTrendConfig.SocketHost;

            txtHQport.Text = string.Empty.Equals(XTrendConfig.SocketPort) ? "80" : XTrendConfig.SocketPort;

            // The list is rebuilt from the enum, so its items are exactly the captions
            // getProxyTypeToCaption returns, in enum order.
            comboProxyType.Items.Clear();

            foreach (ProxyType type in Enum.GetValues(typeof(ProxyType)))
            {
                comboProxyType.Items.Add(getProxyTypeToCaption(type));
                // When the stored type is reached, its caption is selected, which fires
                // comboProxyType_SelectedIndexChanged and resets the proxy fields' enabled state.
                // An enum value without its own caption case maps to the None caption, and IndexOf
                // then returns the first item with that text.
                if (type.Equals(XTrendConfig.ProxyType))
                {
                    comboProxyType.SelectedIndex = comboProxyType.Items.IndexOf(
                        getProxyTypeToCaption(type));
                }
            }

            // 如果没有有效代理服务器类型项，默认选第一个
            if (comboProxyType.SelectedItem == null &&
                comboProxyType.Items.Count > 0)
            {
                // Selecting index 0 also runs comboProxyType_SelectedIndexChanged, so the fields'
                // enabled state matches the first caption.
                comboProxyType.SelectedIndex = 0;
            }

            // The text is filled only after the type selection above. That selection's handler
            // unchecks chkUserAffirm, and an uncheck clears the user name and password boxes, so
            // filling them earlier could lose the stored credentials.
            txtHost.Text = XTrendConfig.ProxyHost;
            txtPort.Text = XTrendConfig.ProxyPort;
            txtUserName.Text = XTrendConfig.ProxyUser;
            txtPassword.Text = XTrendConfig.ProxyPassword;
            // Only the string "1" counts as checked; checking the box fires
            // chkUserAffirm_CheckedChanged, which enables the user name and password boxes.
            chkUserAffirm.Checked = XTrendConfig.IsCheckUser == "1";

        }

        /// <summary>
        /// 根据代理服务器类型获取类型的对应显示文字
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private string getProxyTypeToCaption(ProxyType type)
        {
            // Each case maps to a fixed caption, and unknown values fall back to the None caption.
            // Any edit here must be mirrored in getProxyCaptionToType, because the combo box
            // stores captions, not enum values.
            switch (type)
            {
                case ProxyType.None:
                    return "不使用代理";
                case ProxyType.Http:
                    return "HTTP代理";
                case ProxyType.Socks4:
                    return "Socks4代理";
                case ProxyType.Socks5:
                    return "Socks5代理";
                case ProxyType.IEProxy:
                    return "使用浏览器设置";
                default:
                    return "不使用代理";
            }
        }

        /// <summary>
        /// 根据显示文字获对应的代理服务器类型
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        private ProxyType getProxyCaptionToType(string caption)
        {
            // Inverse of getProxyTypeToCaption. Matching is by exact caption text, and any
            // unmatched text, including an empty one when nothing is selected, yields
            // ProxyType.None.
            switch (caption)
            {
                case "不使用代理":
                    return ProxyType.None;
                case "HTTP代理":
                    return ProxyType.Http;
                case "Socks4代理":
                    return ProxyType.Socks4;
                case "Socks5代理":
                    return ProxyType.Socks5;
                case "使用浏览器设置":
                    return ProxyType.IEProxy;
                default:
                    return ProxyType.None;
            }
        }

        private void comboProxyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unchecking first clears any typed credentials through chkUserAffirm_CheckedChanged,
            // so each type change starts without user authentication.
            this.chkUserAffirm.Checked = false;

            // None and IEProxy disable every proxy field. The three proxy types enable host, port
            // and the check box but keep the credential boxes disabled until the box is ticked.
            switch (getProxyCaptionToType(this.comboProxyType.Text))
            {
                case ProxyType.None:
                case ProxyType.IEProxy:
                    this.chkUserAffirm.Enabled = false;
                    this.txtHost.Enabled = false;
                    this.txtPort.Enabled = false;
                    this.txtUserName.Enabled = false;
                    this.txtPassword.Enabled = false;
                    break;
                case ProxyType.Socks4:
                    this.chkUserAffirm.Enabled = true;
                    this.txtHost.Enabled = true;
                    this.txtPort.Enabled = true;
                    this.txtUserName.Enabled = false;
                    this.txtPassword.Enabled = false;
                    break;
                case ProxyType.Socks5:
                    this.chkUserAffirm.Enabled = true;
                    this.txtHost.Enabled = true;
                    this.txtPort.Enabled = true;
                    this.txtUserName.Enabled = false;
                    this.txtPassword.Enabled = false;
                    break;
                case ProxyType.Http:
                    this.chkUserAffirm.Enabled = true;
                    this.txtHost.Enabled = true;
                    this.txtPort.Enabled = true;
                    this.txtUserName.Enabled = false;
                    this.txtPassword.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        private void chkUserAffirm_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking wipes both credential boxes, so a later OK stores an empty user name and
            // password; the boxes' enabled state simply follows the check.
            if (!this.chkUserAffirm.Checked)
            {
                this.txtUserName.Text = string.Empty;
                this.txtPassword.Text = string.Empty;
            }
            this.txtUserName.Enabled = this.chkUserAffirm.Checked;
            this.txtPassword.Enabled = this.chkUserAffirm.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks run in order: remoting host, remoting port, quote port, then proxy. Each
            // early return keeps the config values assigned before it, skips Config.Save and
            // leaves the dialog open.
            CustomConfig.RemotingChannelType = comboChannelType.SelectedItem as string;

            IPAddress ip;
            if (IPAddress.TryParse(txtRemotingHost.Text, out ip))
            {
                CustomConfig.RemotingDNS = txtRemotingHost.Text;
            }
            else
            {
                try
                {
                    CustomConfig.RemotingDNS = txtRemotingHost.Text;
                }
                catch (SocketException ex)
                {
                    MessageBox.Show(ex.ErrorCode + ":" + ex.Message);
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            int port;
            // The port must parse as an int, so "8080" passes while "80a" or an empty box shows
            // the error and returns; no range check is made.
            if (int.TryParse(txtRemotingPort.Text, out port))
            {
                CustomConfig.RemotingPort = port;
            }
            else
            {
                MessageBox.Show("错误的端口设置！");
                return;
            }

            //行情端口设置
            XTrendConfig.SocketHost = txtHQhost.Text;
            // The quote port is checked as an int but stored as the original text; the quote host
            // above is stored without any check.
            if (int.TryParse(txtHQport.Text, out port))
            {
                XTrendConfig.SocketPort = txtHQport.Text;
            }
            else
            {
                MessageBox.Show("错误的端口设置！");
                return;
            }

            ProxyType proxyType = getProxyCaptionToType(this.comboProxyType.Text);

            // isSave becomes true only when the chosen branch has written every proxy value it
            // requires; each missing field shows a prompt and leaves it false.
            bool isSave = false;

            switch (proxyType)
            {
                // No proxy and browser settings clear the stored host, port and credentials, and
                // IsCheckUser keeps its previous value.
                case ProxyType.None:
                case ProxyType.IEProxy:
                    XTrendConfig.ProxyHost = string.Empty;
                    XTrendConfig.ProxyPort = string.Empty;
                    XTrendConfig.ProxyUser = string.Empty;
                    XTrendConfig.ProxyPassword = string.Empty;
                    isSave = true;
                    break;
                case ProxyType.Http:
                    // Fields are checked and written one at a time (host, port, check flag, user
                    // name, then password), so a later failure still leaves the earlier ones
                    // assigned. User name and password are required only when chkUserAffirm is
                    // checked.
                    if (txtHost.Text == "")
                        MessageBox.Show("请输入地址。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                    {
                        XTrendConfig.ProxyHost = txtHost.Text;
                        if (txtPort.Text == "")
                            MessageBox.Show("请输入端口。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        else
                        {
                            XTrendConfig.ProxyPort = txtPort.Text;

                                XTrendConfig.IsCheckUser = chkUserAffirm.Checked ? "1" : "0";

                                if (chkUserAffirm.Checked && txtUserName.Text == "")
                                    MessageBox.Show("请输入用户名。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else
                                {
                                    XTrendConfig.ProxyUser = txtUserName.Text;
                                    if (chkUserAffirm.Checked && txtPassword.Text == "")
                                        MessageBox.Show("请输入密码。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    else
                                    {
                                        XTrendConfig.ProxyPassword = txtPassword.Text;
                                        isSave = true;
                                    }
                                }
                        }
                    }
                    break;
                // Same checks and order as the Http branch.
                case ProxyType.Socks4:
                    if (txtHost.Text == "")
                        MessageBox.Show("请输入地址。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                    {
                        XTrendConfig.ProxyHost = txtHost.Text;
                        if (txtPort.Text == "")
                            MessageBox.Show("请输入端口。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        else
                        {
                            XTrendConfig.ProxyPort = txtPort.Text;
                            XTrendConfig.IsCheckUser = chkUserAffirm.Checked ? "1" : "0";

                            if (chkUserAffirm.Checked && txtUserName.Text == "")
                                MessageBox.Show("请输入用户名。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            else
                            {
                                XTrendConfig.ProxyUser = txtUserName.Text;
                                if (chkUserAffirm.Checked && txtPassword.Text == "")
                                    MessageBox.Show("请输入密码。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else
                                {
                                    XTrendConfig.ProxyPassword = txtPassword.Text;
                                    isSave = true;
                                }
                            }
                        }
                    }
                    break;
                // Same checks and order as the Http branch.
                case ProxyType.Socks5:
                    if (txtHost.Text == "")
                        MessageBox.Show("请输入地址。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                    {
                        XTrendConfig.ProxyHost = txtHost.Text;
                        if (txtPort.Text == "")
                            MessageBox.Show("请输入端口。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        else
                        {
                            XTrendConfig.ProxyPort = txtPort.Text;
                            XTrendConfig.IsCheckUser = chkUserAffirm.Checked ? "1" : "0";
                            if (chkUserAffirm.Checked && txtUserName.Text == "")
                                MessageBox.Show("请输入用户名。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            else
                            {
                                XTrendConfig.ProxyUser = txtUserName.Text;
                                if (chkUserAffirm.Checked && txtPassword.Text == "")
                                    MessageBox.Show("请输入密码。", "通讯设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else
                                {
                                    XTrendConfig.ProxyPassword = txtPassword.Text;
                                    isSave = true;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            if (isSave)
            {
                // The type is read from the caption again and stored only on success, so a failed
                // proxy check keeps the previous type even though earlier fields may already hold
                // new values. Setting DialogResult closes the form when it is shown modally.
                XTrendConfig.ProxyType = getProxyCaptionToType(comboProxyType.Text);
                Config.Save();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Only the result is set; values that a failed OK attempt already assigned are not
            // reverted.
            this.DialogResult = DialogResult.Cancel;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

     
        private void comboChannelType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comboChannelType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Index 0 (TCP) gets 443, and any other index, including -1, gets 80; a port the user
            // typed is overwritten on every selection change.
            if (comboChannelType.SelectedIndex == 0)
            {
                txtRemotingPort.Text = "443";
            }
            else
            {
                txtRemotingPort.Text = "80";
            }
        }
    }
}
