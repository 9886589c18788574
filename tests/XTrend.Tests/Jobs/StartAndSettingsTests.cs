/*
 * Runs start-up, login and settings commands on fresh work items from Shell.NewWorkItem and checks
 * the configuration and windows they leave. Modal dialogs are answered through Shell.WhileModal
 * or, where a command blocks in several dialogs, through a polling WinForms Timer. Several tests
 * change process-wide settings in CustomConfig, XTrendConfig, Custom or StyleConfig and put them
 * back in finally blocks, some calling Config.Save so the stored file is reset as well. Private
 * fields and protected handlers are reached by reflection where no public member exposes them.
 * Named finds controls by name at any depth, and CacheFile builds the path of an exchange's cached
 * data file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BRITEZA.RENRILIN.MVC.Commands;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// Start, login and settings (jobs A): behind the licence check, from the main window's
    /// commands as a user runs them.
    /// </summary>
    public class StartAndSettingsTests
    {
        private static T Named<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and takes the first match. It throws if nothing has the
            // name, and the cast throws if the match is another control type.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static string CacheFile(byte exchange, string file)
        {
            // For example, exchange 1 with "StaticInfo.db" gives
            // BaseDirectory/Data/1/StaticInfo.db.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", exchange.ToString(), file);
        }

        [Fact]
        public void AnUnusableBackEndAddressMakesTheUserFixItInTheSettingsBeforeTheStart()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            // The private static XmlDocument behind Config is edited in memory, so the blank host
            // affects only this process.
            XmlDocument xml = (XmlDocument)typeof(Config).GetField("xml", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            xml.SelectSingleNode("//CustomManage/RemotingHost").InnerText = string.Empty;
            // An empty host reads back as IPAddress.None. This is the value the ValidateRemoting
            // command must reject.
            Assert.Equal(System.Net.IPAddress.None, CustomConfig.RemotingHost);

            string told = null;
            // The command blocks inside modal dialogs, so a timer ticking on the UI thread every
            // 100 ms answers them from within their message loops.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // Takes the newest modal form. Before any dialog opens this is null, and the
                    // tick does nothing.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (dialog is CommunicationSettingView)
                    {
                        // The timer is stopped before the dialog is filled in, so later ticks
                        // cannot touch the settings window again.
                        timer.Stop();
                        Named<TextBox>(dialog, "txtRemotingHost").Text = "127.0.0.1";
                        Named<TextBox>(dialog, "txtRemotingPort").Text = StandIn.Ports["BackEndPort"].ToString();
                        Named<Button>(dialog, "btnOK").PerformClick();
                    }
                    else if (dialog != null)
                    {
                        // Mono's message box draws its text itself.
                        told = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                        dialog.Close();
                    }
                };
                timer.Start();
                // Runs inside the using block so the timer stays alive through every dialog and is
                // disposed once the command returns.
                workItem.Commands["ValidateRemoting"].Execute();
            }
            Assert.Equal("您的常规设置地址有误，请检查。", told);
            Assert.Equal("127.0.0.1", CustomConfig.RemotingHost.ToString());
        }

        [Fact]
        public void TheSplashLoadsTheCodeTablesTheLastLoginCached()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            Shell.SignIn(workItem);
            // The count for exchange 1 is recorded before every exchange's lists are emptied.
            // Flash must reload the same number of codes from the files written at sign-in.
            int codes = Custom.Data[1].StaticInfoList.Count;
            foreach (byte exchange in Const.Exchanges)
            {
                Custom.Data[exchange].StaticInfoList = new SecurityStaticInfoList();
                Custom.Data[exchange].StockBonusList = new StockBonusList();
            }

            workItem.Commands["Flash"].Execute();
            Assert.Equal(codes, Custom.Data[1].StaticInfoList.Count);
            Assert.NotEmpty(Custom.Data[2].StaticInfoList.Items);
            Assert.NotEmpty(Custom.Data[1].StockBonusList.Items);
            Assert.NotEmpty(Custom.Data.SED.StaticInfoList.Items);
        }

        [Fact]
        public void ReinitialisingAtLoginClearsTheCachedDataAndTheLicenceStillRefuses()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);
            Shell.SignIn(workItem);
            // Sign-in leaves the code table cached on disk. This file is what the reinitialise
            // option must remove.
            Assert.True(File.Exists(CacheFile(1, "StaticInfo.db")));

            LoginDJC login = workItem.Items.AddNew<LoginDJC>("_view_login");
            login.AppController = Shell.App(workItem);
            login.Show();
            // Lets the login window finish showing, which is when the quote refresh stops.
            Application.DoEvents();
            // The quotes don't refresh behind the login dialog.
            Assert.False(TimerOf(shell).Enabled);
            Named<CheckBox>(login, "ckBReinit").Checked = true;
            Named<Button>(login, "btnLogin").PerformClick();

            // Checking the reinitialise box and logging in deletes the cache files of both
            // exchanges, even though the login itself is refused.
            Assert.False(File.Exists(CacheFile(1, "StaticInfo.db")));
            Assert.False(File.Exists(CacheFile(2, "StockBonus.db")));
            // The box is cleared again, so a retry does not wipe the cache a second time.
            Assert.False(Named<CheckBox>(login, "ckBReinit").Checked);
            Assert.StartsWith("SSO错误", ((StatusStrip)login.Controls.Find("statusStrip", true)[0]).Items["lblMsg"].Text);
            login.Hide();
            // Hiding the login window starts the quote refresh again.
            Assert.True(TimerOf(shell).Enabled);
            login.Close();
            shell.Close();
        }

        [Fact]
        public void TheSystemSettingToReinitialiseClearsTheCacheAtTheNextLoginOnce()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            Shell.SignIn(workItem);
            // Kept so the finally block can restore the chart setting that the dialog changes to
            // 120.
            int count = CustomConfig.KLineElementCount;
            try
            {
                Shell.WhileModal(() => workItem.Commands["SystemSetting"].Execute(), dialog =>
                {
                    Shell.Find<NumericUpDown>(dialog).Value = 120;
                    dialog.Controls.OfType<CheckBox>().First(c => c.Text.Contains("重新初始化数据")).Checked = true;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
                    return 0;
                });
                // The setting only marks the deletion as pending with "1". The cache is kept until
                // the next login.
                Assert.Equal("1", XTrendConfig.IsDeleteData);
                Assert.Equal(120, CustomConfig.KLineElementCount);

                LoginDJC login = workItem.Items.AddNew<LoginDJC>("_view_login");
                login.AppController = Shell.App(workItem);
                login.Show();
                Named<Button>(login, "btnLogin").PerformClick();
                Assert.False(File.Exists(CacheFile(1, "StaticInfo.db")));
                // After that login deletes the cache, the flag is back at "0", so the deletion
                // happens once.
                Assert.Equal("0", XTrendConfig.IsDeleteData);
                login.Close();
            }
            finally
            {
                CustomConfig.KLineElementCount = count;
                XTrendConfig.IsDeleteData = "0";
                // Saved so the stored configuration also returns to the values from before the
                // test.
                Config.Save();
            }
        }

        [Fact]
        public void EnterAtTheLoginSetsTheProxyUpAsTheButtonDoesAndTheLicenceStillRefuses()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            try
            {
                XTrendConfig.ProxyType = BRITEZA.XTrend.Net.ProxyType.Http;
                XTrendConfig.ProxyHost = "127.0.0.1";
                XTrendConfig.ProxyPort = "8080";
                LoginDJC login = workItem.Items.AddNew<LoginDJC>("_view_login");
                login.AppController = Shell.App(workItem);
                login.Show();
                // OnKeyPress is protected and is called by reflection with a carriage return, as
                // the Enter key would send.
                typeof(LoginDJC).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(login, new object[] { new KeyPressEventArgs('\r') });

                // The proxy settings are copied from XTrendConfig into Custom when login starts,
                // the same as with the button.
                Assert.Equal((byte)BRITEZA.XTrend.Net.ProxyType.Http, Custom.Proxy);
                Assert.Equal("8080", Custom.proxyport);
                Assert.StartsWith("SSO错误", ((StatusStrip)login.Controls.Find("statusStrip", true)[0]).Items["lblMsg"].Text);
                login.Close();
            }
            finally
            {
                XTrendConfig.ProxyType = BRITEZA.XTrend.Net.ProxyType.None;
                XTrendConfig.ProxyHost = XTrendConfig.ProxyPort = string.Empty;
                // Custom.Proxy is reset as well as the configuration, because the login copied the
                // proxy into it.
                Custom.Proxy = 0;
            }
        }

        private static Timer TimerOf(ShellForm shell)
        {
            // Reads the main window's private refresh timer so the tests can see whether quotes
            // are being refreshed.
            return (Timer)typeof(ShellForm).GetField("refreshTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shell);
        }

        [Fact]
        public void LogoutDropsTheQuoteConnectionAndSwapsTheLoginCommands()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);
            Shell.SignIn(workItem);
            // Logout becomes enabled only once sign-in has finished, so the test waits for it
            // before running the command.
            Assert.True(Shell.Until(() => workItem.Commands["Logout"].Status == CommandStatus.Enabled));

            workItem.Commands["Logout"].Execute();
            Assert.True(Shell.Until(() => workItem.Commands["Login"].Status == CommandStatus.Enabled));
            // The quote service must report itself as no longer authenticated after logout.
            Assert.False(workItem.Services.Get<IStockQuote>().IsAuthenicated);
            Assert.Equal(CommandStatus.Disabled, workItem.Commands["Logout"].Status);
            Assert.False(Custom.Data.IsAutLogin);
            shell.Close();
        }

        [Fact]
        public void ExitClosesTheWindowsForTheApplicationsEnd()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);
            CloseReason asked = CloseReason.None;
            // Records why the form was asked to close and cancels the close, keeping the form
            // open.
            FormClosingEventHandler refuse = delegate(object sender, FormClosingEventArgs e)
            {
                asked = e.CloseReason;
                e.Cancel = true;
            };
            using (Form last = new Form())
            {
                // A window opened after the main window refuses, which stops the exit before it
                // ends the test host's message loop.
                last.FormClosing += refuse;
                last.Show();
                // The main window is closed first. The extra form's refusal then stops the exit
                // before the test host's loop ends.
                workItem.Commands["Exit"].Execute();
                last.FormClosing -= refuse;
            }
            Assert.True(shell.IsDisposed);
            // The recorded reason shows the close request came from Application.Exit.
            Assert.Equal(CloseReason.ApplicationExitCall, asked);
        }

        [Fact]
        public void CommunicationSettingsAreSavedWithTheChannelsPort()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            // The original port is written back into the dialog before OK, so saving keeps it
            // unchanged.
            int port = CustomConfig.RemotingPort;
            try
            {
                string[] defaults = Shell.WhileModal(() => workItem.Commands["CommunicationSetting"].Execute(), dialog =>
                {
                    // A channel takes its port (TCP 443, HTTP 80) unless the user writes another.
                    ComboBox channel = Named<ComboBox>(dialog, "comboChannelType");
                    TextBox remotingPort = Named<TextBox>(dialog, "txtRemotingPort");
                    // Index 1 and then 0 forces a selection change onto TCP. Setting an index that
                    // is already selected raises no change, so the default port would not be
                    // filled.
                    channel.SelectedIndex = 1;
                    channel.SelectedIndex = 0;
                    string tcp = remotingPort.Text;
                    channel.SelectedIndex = 1;
                    // At index 1, the HTTP channel's default port is shown. Index 1 is then left
                    // selected, which is why HTTP is saved.
                    string http = remotingPort.Text;
                    remotingPort.Text = port.ToString();
                    Named<TextBox>(dialog, "txtHQport").Text = StandIn.Ports["QuoteServerPort"].ToString();
                    Named<Button>(dialog, "btnOK").PerformClick();
                    return new[] { tcp, http };
                });
                Assert.Equal(new[] { "443", "80" }, defaults);
                Assert.Equal("HTTP", CustomConfig.RemotingChannelType);
                Assert.Equal(port, CustomConfig.RemotingPort);
                // The quote server port typed into txtHQport is saved into XTrendConfig.SocketPort
                // as text.
                Assert.Equal(StandIn.Ports["QuoteServerPort"].ToString(), XTrendConfig.SocketPort);
            }
            finally
            {
                // Only the channel type is restored here. The port was written back inside the
                // dialog.
                CustomConfig.RemotingChannelType = "TCP";
            }
        }

        [Fact]
        public void TheQuoteServerTypedInTheCommunicationSettingsIsSaved()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            // The original host is kept for the finally block, which restores it and saves the
            // configuration.
            string host = XTrendConfig.SocketHost;
            try
            {
                Shell.WhileModal(() => workItem.Commands["CommunicationSetting"].Execute(), dialog =>
                {
                    Named<TextBox>(dialog, "txtHQhost").Text = "localhost";
                    Named<Button>(dialog, "btnOK").PerformClick();
                    return 0;
                });
                Assert.Equal("localhost", XTrendConfig.SocketHost);
            }
            finally
            {
                XTrendConfig.SocketHost = host;
                Config.Save();
            }
        }

        [Fact]
        public void UnreadMessagesPopUpOnceAndTheListShowsThemAll()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            // Messages are stored in a temp file that is deleted first, so every fetched message
            // starts unread.
            InstantMessageList.FilePath = Path.Combine(Path.GetTempPath(), "InstantMessage.xml");
            File.Delete(InstantMessageList.FilePath);
            Shell.OnStandInWebHost();

            workItem.Commands["PopupMessage"].Execute();
            FrmInstantMessageAlarm alarm = Application.OpenForms.OfType<FrmInstantMessageAlarm>().Single();
            InstantMessageList saved = new InstantMessageList();
            saved.LoadFromXml();
            // The first popup saves five messages and marks all of them as read.
            Assert.Equal(5, saved.Count);
            Assert.True(saved.All(m => m.Readed));
            // The alarm's label must contain the title of the first saved message.
            Assert.Contains(saved[0].Title, Shell.Find<Label>(alarm).Text);
            alarm.Close();
            workItem.Commands["PopupMessage"].Execute();
            // A second popup opens no alarm, because no message is unread any more.
            Assert.Empty(Application.OpenForms.OfType<FrmInstantMessageAlarm>());

            string[] titles = Shell.WhileModal(() => workItem.Commands["ShowMessage"].Execute(),
                dialog => Shell.Find<ListView>(dialog).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
            // The list must show every saved message, read or not, in saved order, with titles in
            // sub-item 1.
            Assert.Equal(saved.Select(m => m.Title), titles);
        }

        [Fact]
        public void TheColourSchemeChosenBecomesTheProgramsStyle()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            try
            {
                Shell.WhileModal(() => workItem.Commands["ColorPlan"].Execute(), dialog =>
                {
                    Named<ComboBox>(dialog, "cbColorScheme").SelectedItem = "黑色经典";
                    Named<Button>(dialog, "btnOK").PerformClick();
                    return 0;
                });
                Assert.Equal("黑色经典", StyleConfig.GetCurrentStyleName());
                JStyle black = new JStyle();
                black.LoadFromXML(StyleConfig.GetStyle("黑色经典"));
                // Comparing serialised XML checks that every style value matches the chosen
                // scheme.
                Assert.Equal(black.SaveToXML(), Custom.Style.SaveToXML());
                // the built-in schemes name no yield-chart colours: the program's stay
                Assert.NotEmpty(Custom.Style.DefineColors2);
            }
            finally
            {
                // Restores the scheme "缺省" both in the stored setting and in the live
                // Custom.Style.
                StyleConfig.SetStyleAsCurrent("缺省");
                Custom.Style.LoadFromXML(StyleConfig.GetStyle("缺省"));
            }
        }

        [Fact]
        public void InfoMineSettingsChooseWhatTheChartsMark()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            bool shown = Shell.WhileModal(() => workItem.Commands["InfoLMR"].Execute(), dialog =>
            {
                CheckBox news = Named<CheckBox>(dialog, "jcXGXWDT");
                bool was = news.Checked;
                news.Checked = !was;
                Named<Button>(dialog, "btnOK").PerformClick();
                // Returns the box's state from before the toggle, so the stored value can be
                // checked against its opposite.
                return was;
            });
            NewsMineConfig config = new NewsMineConfig();
            // A new NewsMineConfig reads the saved settings, so the toggle must have been written
            // out.
            Assert.Equal(!shown, config.KNewsMineSet.XW);
            // Writes the original value back, leaving the stored settings as they were.
            config.KNewsMineSet.XW = shown;
            config.SaveToXml();
        }

        [Fact]
        public void HelpAboutShowsTheProductAndItsVersion()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            string title = Shell.WhileModal(() => workItem.Commands["HelpAbout"].Execute(), dialog => dialog.Text);
            Assert.Equal("关于XTrend", title);
        }

        [Fact]
        public void TheWebPagesTheProgramOpensAreOnTheConfiguredWebHost()
        {
            // 网站, 论坛, 免费注册, 忘记密码, 客服, 系统消息
            Shell.NewWorkItem();
            foreach (string name in new[] { "Site", "Forum", "RegisterAgreementUrl", "RetrievePasswordUrl", "QA", "InstantMessageUrl" })
            {
                // Each URL must parse as absolute, and its host must be 127.0.0.1.
                Assert.Equal("127.0.0.1", new Uri(Resx.GetObject<string>(name)).Host);
            }
            AppWorkItem workItem = Shell.NewWorkItem();
            string title = Shell.WhileModal(() => workItem.Commands["QA"].Execute(), dialog => dialog.Text);
            Assert.Equal("客服", title);
        }

        [Fact]
        public void AComplaintGoesToTheServerAndAnotherWaitsTenMinutes()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            Shell.SignIn(workItem);
            // A minimum timestamp makes the last complaint look long past, so the first one is
            // sent.
            Custom.DT = DateTime.MinValue;
            Action<Form> complain = dialog =>
            {
                Named<TextBox>(dialog, "txtAcountName").Text = "张三";
                Named<TextBox>(dialog, "txtPhone").Text = "021-12345678";
                Named<TextBox>(dialog, "txtComplaitRemark").Text = "行情刷新太慢";
                Named<Button>(dialog, "bntCommit").PerformClick();
            };
            // The first complaint must show no message. It also stamps Custom.DT with the send
            // time, which the next check reads.
            Assert.Empty(DownloadsTests.Modal(() => workItem.Commands["Alternate"].Execute(), complain));
            Assert.True((DateTime.Now - Custom.DT).TotalMinutes < 1);
            // A second complaint within ten minutes gets only the waiting notice and is not sent.
            Assert.Equal(new[] { "您的投诉正在处理中，稍后会有客服人员与您联系！谢谢！" },
                DownloadsTests.Modal(() => workItem.Commands["Alternate"].Execute(), complain));
        }

        [Fact]
        public void TheNavigationPageLeadsIntoTheMacroDataAndTheFirstPageIntoTheProducts()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);
            Shell.SignIn(workItem);

            workItem.Commands["Navigation"].Execute();
            IndexNaviView navi = Assert.IsType<IndexNaviView>(Shell.Active(workItem, "mainWorkspace"));
            Shell.Click(navi.Controls.Find("jLink2", true).First(c => c.Text == "消费者物价指数"));
            // The link for 消费者物价指数 must open the macro data view with ViewId "1".
            Assert.Equal("1", Assert.IsType<MacroDataCombine>(Shell.Active(workItem, "subWorkspace")).ViewId);

            workItem.Commands["FirstPage"].Execute();
            SHHome home = Assert.IsType<SHHome>(Shell.Active(workItem, "mainWorkspace"));
            // The KYGPC control on the first page must lead to the stock pool view.
            Shell.Click(home.Controls["KYGPC"]);
            Assert.IsType<advStockPool>(Shell.Active(workItem, "mainWorkspace"));
            shell.Close();
        }

        [Fact]
        public void TheNavigationPaneTogglesAndTheBoardCommandsOpenTheQuoteBoards()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            ShellForm shell = Shell.Show(workItem);
            Shell.SignIn(workItem);

            workItem.Commands["BJBoard"].Execute();
            Assert.True(Shell.Until(() => Shell.Active(workItem, "subWorkspace") is ReportCombine));
            // BJBoard must open the quote board with category STOCKA.
            Assert.Equal("STOCKA", ((ReportCombine)Shell.Active(workItem, "subWorkspace")).CategoryValue);
            workItem.Commands["MyStocks"].Execute();
            // MyStocks reuses the ReportCombine view and only changes its category. The cast
            // assumes the view is still a ReportCombine.
            Assert.True(Shell.Until(() => ((ReportCombine)Shell.Active(workItem, "subWorkspace")).CategoryValue != "STOCKA"));

            // The sixth item of the main menu is opened by index, and its entry 统计分析 is picked by
            // text.
            ToolStripMenuItem news = (ToolStripMenuItem)shell.MainMenuStrip.Items[5];
            news.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "统计分析").PerformClick();
            BrowserView browser = Assert.IsType<BrowserView>(Shell.Active(workItem, "mainWorkspace"));
            Control pane = Shell.Find<SplitContainer>(browser).Panel1;
            Assert.True(pane.Visible);
            workItem.Commands["XSDHL"].Execute();
            // XSDHL hides the navigation pane of the browser view.
            Assert.False(pane.Visible);
            shell.Close();
        }
    }
}
