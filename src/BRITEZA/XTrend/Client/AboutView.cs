/*
 * About dialog drawn over a stretched background image, showing the product title from resources
 * and the assembly version, with a single OK button.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 关于：产品名称与版本。
    /// </summary>
    public class AboutView : FrmDialog
    {
        public AboutView()
        {
            string title = Resx.GetObject<string>("Title");
            this.Text = "关于" + title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 200);
            this.BackgroundImage = Properties.Resources.DJC关于;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            Label lblProduct = new Label();
            lblProduct.BackColor = Color.Transparent;
            lblProduct.SetBounds(20, 100, 320, 50);
            lblProduct.Text = string.Format("{0}\r\n版本 {1}", title, Assembly.GetExecutingAssembly().GetName().Version);
            this.Controls.Add(lblProduct);

            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.SetBounds(270, 165, 75, 25);
            btnOK.DialogResult = DialogResult.OK;
            this.Controls.Add(btnOK);
            // The same button is both accept and cancel, so Enter and Esc both close the dialog
            // with DialogResult.OK.
            this.AcceptButton = btnOK;
            this.CancelButton = btnOK;
        }
    }
}
