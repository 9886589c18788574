/*
 * Edits three settings in a fixed dialog: the K-line count per screen in CustomConfig, and the
 * reinitialise-data and logging flags in XTrendConfig. Values are read each time the dialog
 * becomes visible. They are written back, followed by Config.Save, only when OK is clicked; Cancel
 * closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 系统设置：K线图一屏的K线根数、下次登录时重新初始化数据、记录日志，确定后存入 BRITEZA.config。
    /// </summary>
    public class SystemSettingView : FrmDialog
    {
        private NumericUpDown numKLineCount = new NumericUpDown();
        private CheckBox chkDeleteData = new CheckBox();
        private CheckBox chkLog = new CheckBox();

        public SystemSettingView()
        {
            this.Text = "系统设置";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 170);

            Label lblKLine = new Label();
            lblKLine.Text = "K线一屏显示根数（0 为自动）";
            lblKLine.SetBounds(15, 18, 190, 20);
            numKLineCount.SetBounds(210, 15, 90, 21);
            // Minimum stays at the NumericUpDown default of 0, which the label treats as
            // automatic, so the range is 0 to 2000.
            numKLineCount.Maximum = 2000;

            chkDeleteData.Text = "下次登录时重新初始化数据";
            chkDeleteData.SetBounds(15, 50, 280, 22);
            chkLog.Text = "记录运行日志（log.txt）";
            chkLog.SetBounds(15, 80, 280, 22);

            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.SetBounds(140, 130, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(225, 130, 75, 25);
            // When the dialog is shown modally, this DialogResult closes it without any handler
            // running, so nothing is saved.
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { lblKLine, numKLineCount, chkDeleteData, chkLog, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// 每次打开时读出当前设置。
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // Clamped because setting Value outside Minimum to Maximum throws. A stored 5000
                // shows as 2000 and a negative count shows as 0.
                numKLineCount.Value = Math.Max(0, Math.Min(CustomConfig.KLineElementCount, (int)numKLineCount.Maximum));
                // Any stored value other than the string "0", including null, shows as checked.
                chkDeleteData.Checked = XTrendConfig.IsDeleteData != "0";
                chkLog.Checked = XTrendConfig.Log;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CustomConfig.KLineElementCount = (int)numKLineCount.Value;
            // Stored as the string "1" or "0", the same form the loader compares against.
            XTrendConfig.IsDeleteData = chkDeleteData.Checked ? "1" : "0";
            XTrendConfig.Log = chkLog.Checked;
            Config.Save();
            // Setting DialogResult closes a modal dialog. It comes after Config.Save, so if the
            // save throws, the dialog stays open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
