/*
 * A Windows Forms dialog that lists queued report items, lets the user tick them, shows the ticked
 * total in megabytes, and emails the ticked items through the remoting service. ReportDownloadInfo
 * holds one static ReportDownloadDataTable: AddItem fills it, skipping a file path already
 * present, and Clear empties it. The form binds its grid directly to that table, so rows added
 * elsewhere appear here. The size label is recomputed whenever grid rows are added or removed or a
 * checkbox cell is clicked. Sending needs the email flag set by the Validating handler and both
 * property-set services, and ends by clearing the table and closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Data.DSet;
using System.Text.RegularExpressions;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;

namespace BRITEZA.XTrend.Modules
{
    public partial class DownloadManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set through the ViewController setter and used only inside the send callbacks to report
        /// progress.
        /// </summary>
        private ViewController viewController;
        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.TextBox jTextBox_email;
        private System.Windows.Forms.Label jLabel2;
        private System.Windows.Forms.Label jLabel_downloadMsg;
        private JDataGridView jDataGridView1;
        private System.Windows.Forms.Label jLabel3;
        private System.Windows.Forms.Button jButton_continue;
        private System.Windows.Forms.Button jButton_send;
        private System.Windows.Forms.Button jButton_delAll;
        private System.Windows.Forms.BindingSource reportReportDownloadDataTableBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkDataGridViewCheckBoxColumn;
        private string emailAddress = string.Empty;
        /// <summary>
        /// Result of the most recent Validating check of the email box; starts false, so sending is
        /// refused until the box has passed a check.
        /// </summary>
        private bool IsValidEmailAddress = false;

        public DownloadManager()
        {
            InitializeComponent();
            // Replaces the designer's binding source with the shared static table, so the grid
            // shows the same rows ReportDownloadInfo holds. With AutoGenerateColumns off, only the
            // three designer columns appear, matched by DataPropertyName Title, Size and Chk.
            this.jDataGridView1.AutoGenerateColumns = false;
            this.jDataGridView1.DataSource = ReportDownloadInfo.ReportDownloadDataTable;
        }

        /// <summary>
        /// Set through the RemotingService setter; send uses it to reach SendEmail.
        /// </summary>
        RemotingService remoting = null;
        [ServiceDependency]
        public RemotingService RemotingService
        {
            set
            {
                this.remoting = value;
            }
        }

        private void jButton_continue_Click(object sender, EventArgs e)
        {

            // The static table is left as it is, so queued items remain for the next time the
            // dialog is shown.
            this.Close();

        }
        private void jTextBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string emailAddress = jTextBox_email.Text.Trim();
            Regex emailRegex = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            // e.Cancel is never set, so focus can leave the box even when the address does not
            // match; only the flag records the failure.
            IsValidEmailAddress = emailRegex.IsMatch(emailAddress);

        }
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                this.viewController = value;
            }
        }
        #region jButton_send_Click
        private void jButton_send_Click(object sender, EventArgs e)
        {
          

            if (IsValidEmailAddress)
            {
                try
                {
                    string emailAddress = jTextBox_email.Text.Trim();
                    List<ReportDownloadItem> items = new List<ReportDownloadItem>();
                    // An empty grid gets a message and an early return; if rows exist but none are
                    // ticked, the list stays empty and the method ends with no message.
                    if (jDataGridView1.Rows.Count > 0)
                    {
                        // Reads the ticks from the table rows rather than the grid cells; the
                        // click handler keeps both in step.
                        foreach (ReportDownloadRow row in ReportDownloadInfo.ReportDownloadDataTable)
                        {
                            if (row.Chk)
                            {  
                                ReportDownloadItem item = new ReportDownloadItem();
                                item.Title = row.Title;
                                item.FilePath = row.FilePath;
                                item.Resid = row.Resid;

                                    items.Add(item);

                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("没有可以发送的项目");
                        return;
                    }
                    if (items.Count > 0)
                    {
                        // Three parallel arrays share one index per item; two ticked rows give
                        // ids, titles and paths of length 2 each.
                        String[] ids = new String[items.Count];
                        String[] titles = new string[items.Count];
                        String[] paths = new string[items.Count];
                        for (int i = 0; i < items.Count; i++)
                        {
                            ids[i] = items[i].Resid;
                            titles[i] = items[i].Title;
                            paths[i] = items[i].FilePath;
                        }
                        string returnStr = string.Empty;
                        // The first delegate makes the call and stores its reply in returnStr. The
                        // second handles completion: an empty reply counts as success, and any
                        // other text is shown as the message; either way the table is cleared and
                        // the form closes. The third handles failure, leaving the table and form
                        // open so the user can retry.
                        Utility.ExecuteAsync(() =>
                       {
                           viewController.SetProgress(1, 2, "正在发送邮件");
                           returnStr = remoting.GetOrganizationResearcher().SendEmail(emailAddress, ids, titles, paths);

                       }, () =>
                       {
                           viewController.SetProgress(2, 2, string.Empty);
                           if (string.IsNullOrEmpty(returnStr))
                           {
                               MessageBox.Show("发送成功");
                           }
                           else
                           {
                               MessageBox.Show(returnStr);
                           }
                           ReportDownloadInfo.Clear();
                           this.Close();
                       }, (ex) =>
                       {
                           MessageBox.Show("发送邮件出错，请重试");
                           viewController.SetProgress(2, 2, string.Empty);
                       }, this);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("发送邮件出错" + ex.Message);

                }
            }
            else
            {
                MessageBox.Show("请输入正确的邮箱地址");
            }

        }
        #endregion
        private void jDataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row was clicked.
            if (e.RowIndex < 0)
                return;

            // Index 2 is the Chk column, the third in the designer's order. The grid is read-only,
            // so the tick is flipped in code.
            if (e.ColumnIndex == 2)
            {
                bool value = Convert.ToBoolean(jDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                jDataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !value;
                // Writes through to the table row bound to this grid row, so the size total and sending
                // see the change.
                ((ReportDownloadRow)((System.Data.DataRowView)jDataGridView1.Rows[e.RowIndex].DataBoundItem).Row).Chk = !value;
                InitializeDownloadMsg();
            }
        }

        private void jButton_delAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认全部删除", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                ReportDownloadInfo.Clear();
            }
        }
        /// <summary>
        /// Sums Size, in bytes, over ticked rows and divides by 1024 twice; ticked rows of 1048576
        /// and 524288 bytes give "1.50M". The second figure is always formatted from 0.00.
        /// </summary>
        private void InitializeDownloadMsg()
        {
            float downloadSize = 0;

            foreach (ReportDownloadRow row in ReportDownloadInfo.ReportDownloadDataTable)
            {
                if (row.Chk)
                {
                    downloadSize += Convert.ToInt32(row.Size);
                }
            }
            downloadSize = downloadSize / 1024 / 1024;
            jLabel_downloadMsg.Text = string.Format("本次下载总大小{0:f2}M，您已经下载{1:f2}M", downloadSize, 0.00);
        }

        private void jDataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            InitializeDownloadMsg();
        }

        private void jDataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            InitializeDownloadMsg();
        }
    }


    /// <summary>
    /// Process-wide queue shared by every DownloadManager, since each one binds its grid to this
    /// same static table.
    /// </summary>
    public static class ReportDownloadInfo
    {
        private static ReportDownloadDataTable reportDownloadDataTable = new ReportDownloadDataTable();
        public static ReportDownloadDataTable ReportDownloadDataTable
        {
            get
            {
                return reportDownloadDataTable;
            }
        }

        public static void AddItem(ReportDownloadItem item)
        {
            // Items are matched by FilePath: a path already in the table is not added again, and
            // the user gets a message instead.
            ReportDownloadRow row = reportDownloadDataTable.FindByFilePath(item.FilePath);
            if (row == null)
            {
                // New rows start ticked (last argument true), so they count toward the size total
                // at once.
                reportDownloadDataTable.AddReportDownloadRow(item.Title, item.Size, item.FilePath, item.Resid, true);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("该项已添加");
            }
        }

        public static void Clear()
        {
            reportDownloadDataTable.Clear();
        }
    }
}
