namespace BRITEZA.XTrend.Modules
{
    partial class LineTypeControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.guideLineTypeList = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // guideLineTypeList
            // 
            this.guideLineTypeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guideLineTypeList.Enabled = false;
            this.guideLineTypeList.FormattingEnabled = true;
            this.guideLineTypeList.Location = new System.Drawing.Point(0, 0);
            this.guideLineTypeList.Name = "guideLineTypeList";
            this.guideLineTypeList.Size = new System.Drawing.Size(150, 20);
            this.guideLineTypeList.TabIndex = 0;
            this.guideLineTypeList.SelectedIndexChanged += new System.EventHandler(this.guideLineTypeList_SelectedIndexChanged);
            // 
            // LineTypeControl
            // 
            this.Controls.Add(this.guideLineTypeList);
            this.Name = "LineTypeControl";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox guideLineTypeList;

    }
}
