/*
 * Tests of the company-data screens reached through a signed-in shell: the F10 key, the F9 and
 * O112 tree nodes, and the F10 download form. The views are found through helpers in
 * FundFlowTests, RankingsTests and Shell. Shell.Until waits out the asynchronous loads before the
 * tests assert on titles, text, grid rows or the current security. Dispose closes whatever a test
 * left shown. The last test runs the download against a loopback listener that accepts and never
 * answers, then again against the same port once it is stopped. That covers closing while the
 * download runs and after it has failed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// F. 个股资料: the classic F10 from the F10 key, F9 and 个股视点 from their tree nodes.
    /// </summary>
    public class CompanyDataTests : IDisposable
    {
        public void Dispose()
        {
            FundFlowTests.CloseShown();
        }

        [Fact]
        public void F10KeyShowsTheSharesChaptersDownloadedFromTheF10Host()
        {
            // A first start: no F10 files kept from an earlier day.
            foreach (string kept in new[] { "600000.f10", "600000.txt" })
            {
                // File.Delete does not throw for a missing file, so this works on a clean folder
                // as well. Removing both files forces the chapters to be fetched again.
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "F10", kept));
            }
            AppWorkItem workItem = FundFlowTests.SignedIn();
            Shell.Press(workItem.Items.Get<ShellForm>("_shell"), Keys.F10);
            // The F10 table is looked up inside the smart part that the F10 key made active in
            // subWorkspace.
            F10TitleTable table = Shell.Find<F10TitleTable>((Control)workItem.Workspaces["subWorkspace"].ActiveSmartPart);
            TableLayoutPanel titles = table.GetPanelTitle();

            // The title panel fills only once the chapters have arrived, so its first control
            // marks the end of the download.
            Assert.True(Shell.Until(() => titles.Controls.Count > 0));
            Assert.Equal(new[] { "公司概况", "股本结构", "财务指标", "分红送配" }, titles.Controls.Cast<Control>().Select(c => c.Text));
            Assert.Contains("证券简称：浦发银行", table.GetJTextBox().Text);
        }

        [Fact]
        public void F9NodeOpensTheStockPageOfTheCurrentShare()
        {
            Control view = RankingsTests.Node("Market", "F9");
            // The page the view hands its browser (which renders nothing under Mono).
            object url = typeof(F9Combine).GetField("url", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Assert.IsType<F9Combine>(view));
            // The query string carries 600000, the current share at the time the node was opened.
            Assert.Equal("http://127.0.0.1:18604/f9/stock.jsp?code=600000", url);
            // Left disabled, as the program leaves a view it moved away from: the view's (debug)
            // message box on a change of the current share stays quiet.
            FundFlowTests.CloseShown();
            view.Enabled = false;
        }

        [Fact]
        public void IndividualViewpointShowsTheSharesReportsAndRatings()
        {
            Control view = RankingsTests.Node("OrganizationResearch", "O112");
            Assert.IsType<IndividualViewport>(view);
            Assert.True(Shell.Until(() => view.Controls.Find("jLabel_secName", true).Single().Text == "浦发银行"));
            Assert.True(Shell.Until(() => RankingsTests.Grids(view).Count(g => g.Rows.Count > 0) >= 3));
        }

        [Fact]
        public void IndividualViewpointsJumpButtonPressedTwiceOpensTheSameMarketBothTimes()
        {
            Control view = RankingsTests.Node("OrganizationResearch", "O112");
            Assert.True(Shell.Until(() => view.Controls.Find("jLabel_secName", true).Single().Text == "浦发银行"));
            // The current security is moved to another exchange first. The test then requires only
            // that both presses land on the same exchange and security.
            Custom.Data.SetCurrent(2, "000001");
            Button jump = (Button)view.Controls.Find("jButton1", true).Single();
            Shell.Click(jump);
            string first = Custom.Data.SecurityExchange + ":" + Custom.Data.SecurityID;
            Shell.Click(jump);
            Assert.Equal(first, Custom.Data.SecurityExchange + ":" + Custom.Data.SecurityID);
        }

        [Fact]
        public void ClosingTheF10DownloadWhileItRunsAsksFirstAndNoKeepsItDownloading()
        {
            FundFlowTests.SignedIn();
            // an F10 host that takes the request and never answers
            TcpListener host = new TcpListener(IPAddress.Loopback, 0);
            host.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)host.LocalEndpoint).Port + "/";
            try
            {
                using (FrmDownLoadF10 form = new FrmDownLoadF10("600000", url))
                {
                    form.Show();
                    // A DownloadClient means the request is under way, so the Close below meets a
                    // running download.
                    Assert.True(Shell.Until(() => form.F10Progress.DownloadClient != null));
                    // This is the WinForms Timer, whose ticks run on the UI thread while the
                    // confirm box's modal loop blocks Close. Each tick clicks the No button of
                    // every visible modal form, matched by English or Chinese text.
                    using (Timer user = new Timer { Interval = 100 })
                    {
                        user.Tick += delegate
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                            {
                                box.Controls.OfType<Button>().First(b => b.Text.Contains("No") || b.Text.Contains("否")).PerformClick();
                            }
                        };
                        user.Start();
                        form.Close();
                    }
                    // Answering No must leave the form shown and the download unfinished.
                    Assert.True(form.Visible);
                    Assert.False(form.F10Progress.IsFinished);
                    Shell.AnsweringYes(form.Close);
                    Assert.False(form.Visible);
                }
            }
            finally
            {
                // Once the listener stops, the next connection to the same port fails. The second
                // form below relies on that.
                host.Stop();
            }
            // once the download has failed (the host is gone), closing asks nothing and closes
            using (FrmDownLoadF10 form = new FrmDownLoadF10("600000", url))
            {
                form.Show();
                // Waits for the worker thread both to exist and to have ended, that is, for the
                // failed download to be over before Close.
                Assert.True(Shell.Until(() => form.F10Progress.thread != null && !form.F10Progress.thread.IsAlive));
                form.Close();
                Assert.False(form.Visible);
            }
        }
    }
}
