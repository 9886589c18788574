/*
 * Tests of the data-management dialog opened by the DownLoadData command: whole-market day and
 * minute downloads, the scope boxes of JDataDownLoad, backup and restore of personal files, and
 * the messages shown when nothing is chosen. Modal drives the dialog. It starts two WinForms
 * timers, then calls open, whose modal dialog blocks. While it blocks, one timer closes message
 * boxes and records their text, and the other hands the dialog to use once and closes it. BaseFile
 * builds paths under the application folder, where the downloaded .db files and the user XML files
 * live. The backup test puts the XML files it overwrites back, or deletes them, in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;
using XTrend.Tests.Client;
using Xunit;

namespace XTrend.Tests.Jobs
{
    /// <summary>
    /// Downloads and data management (jobs M; re-initialising the data at login, M.4, is in
    /// StartAndSettingsTests): the 数据管理 dialog of the command DownLoadData.
    /// </summary>
    public class DownloadsTests
    {
        /// <summary>
        /// Opens a modal dialog, works it with use and closes it; the message boxes it shows on the
        /// way are answered with their default button, and their texts returned.
        /// </summary>
        internal static List<string> Modal(Action open, Action<Form> use)
        {
            // Collects the message box texts in the order the boxes appear; this list is returned
            // to the caller.
            List<string> told = new List<string>();
            Form dialog = null;
            // Two timers: a timer's tick doesn't come again while it runs (use may show a box).
            using (Timer boxes = new Timer { Interval = 100 })
            using (Timer timer = new Timer { Interval = 100 })
            {
                // A form counts as a message box when it has a private msgbox_text field. Its text
                // is recorded and the box closed, which returns control to whoever showed it.
                boxes.Tick += delegate
                {
                    // The last modal form in OpenForms is taken as the one on top.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    FieldInfo text = top == null ? null : top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        told.Add((string)text.GetValue(top));
                        top.Close();
                    }
                };
                timer.Tick += delegate
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    // Waits for a modal form that is not a message box, the dialog open shows.
                    // Stop comes first, so use runs only once even while it pumps messages.
                    if (top == null || top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null) return;
                    timer.Stop();
                    dialog = top;
                    try
                    {
                        use(dialog);
                    }
                    finally
                    {
                        // Closing in finally ends open's modal loop even when use throws, so an
                        // assertion failure surfaces instead of hanging the test.
                        dialog.Close();
                    }
                };
                boxes.Start();
                timer.Start();
                // open returns only after the dialog has closed; the using blocks then dispose
                // both timers.
                open();
            }
            return told;
        }

        private static string BaseFile(params string[] parts)
        {
            // The base directory goes first, so BaseFile("Data", "2", "DayKLine", "000001.db")
            // names that file under the application folder.
            return Path.Combine(new[] { AppDomain.CurrentDomain.BaseDirectory }.Concat(parts).ToArray());
        }

        [Fact]
        public void TheDayBarsOfTheWholeMarketAreDownloadedForOfflineUse()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            Shell.SignIn(workItem);
            // The old file is deleted so that the bars read back afterwards must come from this
            // download.
            File.Delete(BaseFile("Data", "2", "DayKLine", "000001.db"));
            string message = null;

            Modal(() => workItem.Commands["DownLoadData"].Execute(), dialog =>
            {
                ((CheckBox)dialog.Controls.Find("jCheckBoxDay", true)[0]).Checked = true;
                Button begin = (Button)dialog.Controls.Find("jButtonBegin", true)[0];
                begin.PerformClick();
                // The begin button's text changes while a run is going and changes back when it
                // ends, as the later assertion checks.
                Assert.Equal("取消下载", begin.Text);
                Label done = (Label)dialog.Controls.Find("jLabelMessage", true)[0];
                // The result of Until is not asserted here; the text is carried out in message and
                // checked after the dialog closes.
                Shell.Until(() => done.Text == "下载完成！");
                message = done.Text;
                Assert.Equal("开始下载", begin.Text);
            });
            Assert.Equal("下载完成！", message);
            // Reads back the file written for 000001 on exchange 2 with the argument 1; the next
            // test also reads with 2 after ticking the minute box.
            KLineData bars = KLineDataManager.ReadKLineData(new SecurityData(2, "000001"), 1);
            Assert.NotEmpty(bars.Items);
            // The progress is registered for the main window to follow.
            Assert.NotNull(workItem.Items.Get<KLineProgress>("_view_downLoadKLineProgress"));
        }

        [Fact]
        public void TheDayAndMinuteBarsAreDownloadedInOneRun()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            Shell.SignIn(workItem);
            // Both files are deleted so that each of the two reads below has to find freshly
            // downloaded bars.
            File.Delete(BaseFile("Data", "2", "DayKLine", "000001.db"));
            File.Delete(BaseFile("Data", "2", "MinuteKLine", "000001.db"));
            string message = null;

            Modal(() => workItem.Commands["DownLoadData"].Execute(), dialog =>
            {
                ((CheckBox)dialog.Controls.Find("jCheckBoxDay", true)[0]).Checked = true;
                ((CheckBox)dialog.Controls.Find("jCheckBoxMinute", true)[0]).Checked = true;
                Button begin = (Button)dialog.Controls.Find("jButtonBegin", true)[0];
                begin.PerformClick();
                Label done = (Label)dialog.Controls.Find("jLabelMessage", true)[0];
                Shell.Until(() => done.Text == "下载完成！");
                message = done.Text;
                // (A run that stalls keeps the dialog from closing; let it close so the test fails.)
                dialog.Controls.Find("jButtonClose", true)[0].Enabled = true;
            });
            Assert.Equal("下载完成！", message);
            Assert.NotEmpty(KLineDataManager.ReadKLineData(new SecurityData(2, "000001"), 1).Items);
            Assert.NotEmpty(KLineDataManager.ReadKLineData(new SecurityData(2, "000001"), 2).Items);
        }

        [Fact]
        public void ReCheckingOneWholeMarketBoxKeepsTheOtherKindsPicks()
        {
            Shell.SignIn(Shell.NewWorkItem());
            using (Form form = new Form())
            {
                // (On a form of its own: Modal answers the confirm boxes Cancel, which re-checks the box.)
                JDataDownLoad download = new JDataDownLoad();
                form.Controls.Add(download);
                form.Show();
                // sds reads the SDS list of a private DownLoadKLineInfo field by name, so the day
                // and minute picks are compared without going through the lists on screen.
                Func<string, List<SecurityData>> sds = name => ((DownLoadKLineInfo)typeof(JDataDownLoad).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(download)).SDS;
                CheckBox dayScope = (CheckBox)download.Controls.Find("jCheckBoxDayScope", true)[0], minuteScope = (CheckBox)download.Controls.Find("jCheckBoxMinuteScope", true)[0];
                // The minute list starts as the whole market, which must be more than one security
                // for the later comparisons to mean anything.
                int market = sds("minuteKLineInfo").Count;
                Assert.True(market > 1);
                // Unchecking a scope box asks for confirmation. WhileModal answers OK so the
                // uncheck stands.
                Shell.WhileModal(() => dayScope.Checked = false, box => box.DialogResult = DialogResult.OK);
                // The minute box is still checked: its list stays the whole market.
                Assert.Equal(market, sds("minuteKLineInfo").Count);
                Shell.WhileModal(() => minuteScope.Checked = false, box => box.DialogResult = DialogResult.OK);
                // With both scope boxes off, 600000 is added as a single pick, which the day list
                // is then expected to hold.
                download.AddStockUseJKeywizard(new SecurityData(1, "600000"));
                // Rechecking the minute box must refill only the minute list: the day list keeps
                // 600000 and its list view a single row.
                minuteScope.Checked = true;
                Assert.Equal(new[] { "600000" }, sds("dayKLineInfo").Select(sd => sd.SecurityID));
                Assert.Single(Shell.Find<ListView>(download.Controls.Find("stockListControlDay", true)[0]).Items);
                Assert.Equal(market, sds("minuteKLineInfo").Count);
                // Unchecking the minute box again must still leave the day pick alone.
                Shell.WhileModal(() => minuteScope.Checked = false, box => box.DialogResult = DialogResult.OK);
                Assert.Equal(new[] { "600000" }, sds("dayKLineInfo").Select(sd => sd.SecurityID));
            }
        }

        [Fact]
        public void TheWatchlistsAndColourSchemeAreBackedUpAndRestoredFromTheBackupFolder()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            string groups = BaseFile("UserStockGroup.xml"), scheme = BaseFile("ColorScheme.xml");
            // The folder is removed first, so a restore can only succeed from what this backup
            // wrote.
            string folder = Path.Combine(Path.GetTempPath(), "XTrendBackup");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            // The current files, or null when absent, are kept for the finally block.
            byte[] original = File.Exists(groups) ? File.ReadAllBytes(groups) : null, originalScheme = File.Exists(scheme) ? File.ReadAllBytes(scheme) : null;
            try
            {
                // Recognisable contents are written before the backup so that the restore's effect
                // can be seen.
                File.WriteAllText(groups, "<UserStockGroup><Group Name=\"银行\" /></UserStockGroup>");
                File.WriteAllText(scheme, "<ColorScheme><Scheme name=\"备份\" current=\"true\" /></ColorScheme>");
                Modal(() => workItem.Commands["DownLoadData"].Execute(), dialog =>
                {
                    Shell.Click(dialog.Controls.Find("rbDataBackup", true)[0]);
                    JDataBackup backup = Shell.Find<JDataBackup>(dialog);
                    backup.FileName = folder;
                    ((CheckBox)backup.Controls.Find("jCheckBoxSelect", true)[0]).Checked = true;
                    ((CheckBox)backup.Controls.Find("jCheckBoxPersonal", true)[0]).Checked = true;
                    ((Button)backup.Controls.Find("btnBackup", true)[0]).PerformClick();

                    // The files are emptied between backup and restore, so the contents asserted
                    // afterwards must come back from the backup folder.
                    File.WriteAllText(groups, "<UserStockGroup />");
                    File.WriteAllText(scheme, "<ColorScheme />");
                    Shell.Click(dialog.Controls.Find("rbDataRestore", true)[0]);
                    JDataRestore restore = Shell.Find<JDataRestore>(dialog);
                    restore.FileName = folder;
                    ((CheckBox)restore.Controls.Find("jCheckBoxSelect", true)[0]).Checked = true;
                    ((CheckBox)restore.Controls.Find("jCheckBoxPersonal", true)[0]).Checked = true;
                    ((Button)restore.Controls.Find("btnRestore", true)[0]).PerformClick();
                });
                Assert.Contains("银行", File.ReadAllText(groups));
                Assert.Contains("备份", File.ReadAllText(scheme));
            }
            finally
            {
                // Each file is restored to its earlier bytes, or deleted when there was none
                // before.
                if (original != null) File.WriteAllBytes(groups, original); else File.Delete(groups);
                if (originalScheme != null) File.WriteAllBytes(scheme, originalScheme); else File.Delete(scheme);
            }
        }

        [Fact]
        public void NothingIsBackedUpOrCleanedWithoutAChoice()
        {
            AppWorkItem workItem = Shell.NewWorkItem();
            List<string> told = Modal(() => workItem.Commands["DownLoadData"].Execute(), dialog =>
            {
                JDataBackup backup = Shell.Find<JDataBackup>(dialog);
                // A folder is set but no data item is checked, which must give the first message
                // in the expected list.
                backup.FileName = Path.GetTempPath();
                ((Button)backup.Controls.Find("btnBackup", true)[0]).PerformClick();
                // (The cleaning itself restarts the program: Environment.Exit.)
                foreach (CheckBox item in dialog.Controls.Find("jDataClean", true)[0].Controls.Find("jPanel1", true)[0].Controls.OfType<CheckBox>())
                {
                    // Every cleaning item is unchecked so that the clean button only reports;
                    // cleaning itself would exit the program.
                    item.Checked = false;
                }
                ((Button)dialog.Controls.Find("btnClean", true)[0]).PerformClick();
            });
            // Both messages must appear, the backup one before the cleaning one, and nothing else.
            Assert.Equal(new[] { "请选择目录或者要备份的数据项", "请选择要清理的数据项." }, told);
        }
    }
}
