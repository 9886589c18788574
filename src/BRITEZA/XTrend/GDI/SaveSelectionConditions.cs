/*
 * Shows a small dialog that asks for a file name and hands it to subscribers through the
 * SaveSelectCondition event. Confirm wraps the text box contents in a SaveSelectConditionArgs,
 * refuses an empty name with a message box, and otherwise raises the event and then closes. Cancel
 * only closes. The event handlers run synchronously, so subscribers finish their work before the
 * window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 保存选股条件的窗体
    /// </summary>
    public class SaveSelectionConditions : FrmDialog
    {

        /// <summary>
        /// Raised only from the confirm handler with a non-empty name; it is invoked directly
        /// without a subscriber check, so a handler should be attached before the dialog is shown.
        /// </summary>
        public event EventHandler<SaveSelectConditionArgs> SaveSelectCondition;

        private Label jLabel1;
        private Button jButtonCancel;
        private Button jButtonConfirm;
        private TextBox jTextBoxFileName;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 初始化一个窗体
        /// </summary>
        public SaveSelectionConditions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确定按钮被点击时，执行委托事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jButtonConfirm_Click(object sender, EventArgs e)
        {
            SaveSelectConditionArgs result = new SaveSelectConditionArgs(this.jTextBoxFileName.Text);
            // Only null or empty text is rejected, and then the dialog stays open for another try;
            // a name made only of spaces is passed on unchanged.
            if (string.IsNullOrEmpty(result.FileName))
            {
                MessageBox.Show("请输入文件名",Resx.GetObject<string>("Title"));
            }
            else
            {
                this.SaveSelectCondition(this, result);
                this.Close();
            }
        }

        /// <summary>
        /// 取消按钮被点击时，关闭本窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.jLabel1 = new Label();
            this.jTextBoxFileName = new TextBox();
            this.jButtonConfirm = new Button();
            this.jButtonCancel = new Button();
            this.SuspendLayout();
            this.Controls.Add(this.jButtonCancel);
            this.Controls.Add(this.jButtonConfirm);
            this.Controls.Add(this.jTextBoxFileName);
            this.Controls.Add(this.jLabel1);
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = Color.Transparent;
            this.jLabel1.Location = new Point(41, 24);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new Size(113, 12);
            this.jLabel1.TabIndex = 0;
            this.jLabel1.Text = "请输入保存文件名：";
            // 
            // jTextBoxFileName
            // 
            this.jTextBoxFileName.Location = new Point(43, 53);
            this.jTextBoxFileName.Name = "jTextBoxFileName";
            this.jTextBoxFileName.Size = new Size(178, 21);
            this.jTextBoxFileName.TabIndex = 1;
            // 
            // jButtonConfirm
            // 
            this.jButtonConfirm.BackColor = Color.Transparent;
            this.jButtonConfirm.BackgroundImageLayout = ImageLayout.Stretch;
            this.jButtonConfirm.Location = new Point(43, 100);
            this.jButtonConfirm.Name = "jButtonConfirm";
            this.jButtonConfirm.Size = new Size(75, 23);
            this.jButtonConfirm.TabIndex = 2;
            this.jButtonConfirm.Text = "确定";
            this.jButtonConfirm.TextAlign = ContentAlignment.MiddleCenter;
            this.jButtonConfirm.Click += new EventHandler(this.jButtonConfirm_Click);
            // 
            // jButtonCancel
            // 
            this.jButtonCancel.BackColor = Color.Transparent;
            this.jButtonCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.jButtonCancel.Location = new Point(146, 100);
            this.jButtonCancel.Name = "jButtonCancel";
            this.jButtonCancel.Size = new Size(75, 23);
            this.jButtonCancel.TabIndex = 3;
            this.jButtonCancel.Text = "取消";
            this.jButtonCancel.TextAlign = ContentAlignment.MiddleCenter;
            this.jButtonCancel.Click += new EventHandler(this.jButtonCancel_Click);
            // 
            // SaveSelectionConditions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(287, 160);
            this.Location = new Point(287, 160);
            this.MaximumSize = new Size(287, 160);
            this.Name = "SaveSelectionConditions";
            this.Text = "保存选择条件";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 保存选股文件的事件参数
    /// </summary>
    public class SaveSelectConditionArgs : System.EventArgs
    {
        /// <summary>
        /// Kept exactly as typed, with no trimming and no extension added.
        /// </summary>
        private String fileName; //保存的文件名

        public SaveSelectConditionArgs(String fileName)
        {
            this.fileName = fileName;
        }

        public String FileName
        {
            get { return fileName; }
        }

    }
}
