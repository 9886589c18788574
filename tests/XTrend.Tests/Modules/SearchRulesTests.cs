using System;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;
using Xunit;

namespace XTrend.Tests.Modules
{
    /// <summary>
    /// The checks the statistics and report search bars make before they query: a range that
    /// ends before it starts and a code that names no security stop the search with a message;
    /// an empty code is no filter.
    /// </summary>
    [Collection("WinForms")]
    public class SearchRulesTests
    {
        /// <summary>
        /// Clicks the button and closes each message box it shows; returns how many there were.
        /// </summary>
        internal static int MessagesOnClick(Control owner, string button)
        {
            int shown = 0;
            using (Timer closer = new Timer { Interval = 50 })
            {
                closer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        shown++;
                        box.Close();
                    }
                };
                closer.Start();
                ((Button)owner.Controls.Find(button, true).Single()).PerformClick();
            }
            return shown;
        }

        [Fact]
        public void ARangeEndingBeforeItStartsIsRefusedBeforeTheBackEndIsAsked()
        {
            // No back-end: a query would fail on the missing RemotingService.
            using (Form form = new Form())
            {
                EliteSeat elite = new EliteSeat();
                form.Controls.Add(elite);
                form.Show();
                QFIISearchItem bar = elite.Controls.Find("holders_L_Title", true).OfType<QFIISearchItem>().Single();
                bar.SetRange(DateTime.Today, DateTime.Today.AddDays(-7));
                Assert.Equal(1, MessagesOnClick(bar, "btnSearch"));
                Assert.Null(((DataGridView)elite.Controls.Find("jDataGridView", true).Single()).DataSource);
            }
        }

        [Fact]
        public void ReportSearchChecksTheRangeAndTheCodeAndTakesAnEmptyCodeAsNoFilter()
        {
            SecurityStaticInfoList list = Custom.Data[1].StaticInfoList;
            if (list.IndexOf("600036") < 0)
                list.Add(new SecurityStaticInfo { SecurityID = "600036", Symbol = "招商银行" });
            using (Form form = new Form())
            {
                ReportBrowseSearchItems bar = new ReportBrowseSearchItems();
                form.Controls.Add(bar);
                form.Show();
                int searches = 0;
                bar.OnSearchButtonClick += delegate { searches++; };

                bar.SetSearchTime(DateTime.Today, DateTime.Today.AddDays(-7));
                Assert.Equal(1, MessagesOnClick(bar, "btnSearch"));

                bar.SetSearchTime(DateTime.Today.AddDays(-7), DateTime.Today);
                bar.SetSearchItem("", "999999", "", "");
                Assert.Equal(1, MessagesOnClick(bar, "btnSearch"));
                Assert.Equal(0, searches);

                bar.SetSearchItem("", "600036", "", "");
                Assert.Equal(0, MessagesOnClick(bar, "btnSearch"));
                Assert.EndsWith(",600036", bar.SearchStr);

                bar.SetSearchItem("", "", "", "");
                Assert.Equal(0, MessagesOnClick(bar, "btnSearch"));
                Assert.Equal(2, searches);
                Assert.EndsWith(",", bar.SearchStr);
            }
        }
    }
}
