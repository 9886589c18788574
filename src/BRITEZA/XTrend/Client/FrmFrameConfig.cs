/*
 * Hosts an injected StyleManage that fills the client area above a bottom button strip. On OK it
 * makes the chosen scheme the current one, copies it into the live Custom.Style through an XML
 * round-trip, and publishes Refresh so quote views repaint. The StyleManage setter must run before
 * OK is clicked, because btnOK_Click reads styleManage directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 配色方案（命令 ColorPlan）：StyleManage 中选择、预览、编辑方案；“确定”把所选方案设为当前方案，
    /// 用于程序的配色（Custom.Style），并通知各行情视图重画。
    /// </summary>
    public class FrmFrameConfig : FrmDialog
    {
        private StyleManage styleManage = null;
        private Button btnOK;
        private Button btnCancel;

        public FrmFrameConfig()
        {
            InitializeComponent();
        }

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/StockQuoteView/Refresh", PublicationScope.WorkItem)]
        public event EventHandler Refresh;

        [CreateNew]
        public StyleManage StyleManage
        {
            set
            {
                styleManage = value;
                styleManage.Dock = DockStyle.Fill;
                this.Controls.Add(styleManage);
                // Bringing it to the front makes it dock last, so Fill takes only the area left
                // above the bottom button panel instead of running under it.
                styleManage.BringToFront();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no scheme selected the current style is left as it is, but the dialog still
            // closes with OK.
            if (!string.IsNullOrEmpty(styleManage.StyleName))
            {
                StyleConfig.SetStyleAsCurrent(styleManage.StyleName);
                // Loading the serialized scheme into Custom.Style changes the shared instance in
                // place rather than replacing the reference, so code holding Custom.Style sees the
                // new colors.
                Custom.Style.LoadFromXML(styleManage.Style.SaveToXML());
                // Published only after the style has been loaded, so the repainting views read the
                // new colors.
                if (Refresh != null) Refresh(this, EventArgs.Empty);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.btnCancel = new Button();
            Panel pnlButtons = new Panel();
            this.SuspendLayout();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 36;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.SetBounds(484, 6, 75, 24);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.SetBounds(567, 6, 75, 24);
            pnlButtons.Controls.Add(this.btnOK);
            pnlButtons.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(650, 460);
            this.Controls.Add(pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFrameConfig";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "配色方案";
            this.ResumeLayout(false);
        }
    }
}
