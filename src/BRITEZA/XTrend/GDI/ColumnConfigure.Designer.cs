using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;


namespace BRITEZA.XTrend.GDI
{
    public class ColumnConfigure : FrmDialog
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private JColumn jColumn1;
        private IContainer components = null;


        public ColumnConfigure()
        {
            InitializeComponent();
        }


        public void ReadDatas()
        {
            jColumn1.ReadDatas();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.jColumn1 = new BRITEZA.XTrend.GDI.JColumn();
            this.SuspendLayout();
            //
            // jColumn1
            //
            this.Controls.Add(this.jColumn1);
            this.jColumn1.BackColor = System.Drawing.Color.Transparent;
            this.jColumn1.Location = new System.Drawing.Point(7, 4);
            this.jColumn1.Name = "jColumn1";
            this.jColumn1.Size = new System.Drawing.Size(600, 350);
            this.jColumn1.TabIndex = 0;
            //
            // ColumnConfigure
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 385);
            this.Name = "ColumnConfigure";
            this.Text = "ColumnConfigure";
            this.ResumeLayout(false);

        }

        #endregion
    }

}
