namespace BRITEZA.XTrend.Client
{
    partial class BrowserView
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.jSplitContainer = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.naviWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.subWorkspace = new BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace();
            this.jSplitContainer.Panel1.SuspendLayout();
            this.jSplitContainer.Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // jSplitContainer
            // 
            this.jSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer.Name = "jSplitContainer";
            // 
            // jSplitContainer.Panel1
            // 
            this.jSplitContainer.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer.Panel1.Controls.Add(this.naviWorkspace);
            this.jSplitContainer.Panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.jSplitContainer.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer.Panel1.Name = "panel1";
            this.jSplitContainer.Panel1.Size = new System.Drawing.Size(200, 600);
            this.jSplitContainer.Panel1.TabIndex = 0;
            // 
            // jSplitContainer.Panel2
            // 
            this.jSplitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer.Panel2.Controls.Add(this.subWorkspace);
            this.jSplitContainer.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer.Panel2.Location = new System.Drawing.Point(206, 0);
            this.jSplitContainer.Panel2.Name = "panel2";
            this.jSplitContainer.Panel2.Size = new System.Drawing.Size(594, 600);
            this.jSplitContainer.Panel2.TabIndex = 0;
            this.jSplitContainer.Size = new System.Drawing.Size(800, 600);
            this.jSplitContainer.SplitterDistance = 200;
            this.jSplitContainer.TabIndex = 0;
            this.jSplitContainer.Text = "jSplitContainer1";
            // 
            // naviWorkspace
            // 
            this.naviWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.naviWorkspace.Location = new System.Drawing.Point(0, 0);
            this.naviWorkspace.Name = "naviWorkspace";
            this.naviWorkspace.Size = new System.Drawing.Size(200, 600);
            this.naviWorkspace.TabIndex = 3;
            // 
            // subWorkspace
            // 
            this.subWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subWorkspace.Location = new System.Drawing.Point(0, 0);
            this.subWorkspace.Name = "subWorkspace";
            this.subWorkspace.Size = new System.Drawing.Size(594, 600);
            this.subWorkspace.TabIndex = 2;
            // 
            // BrowserView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jSplitContainer);
            this.Name = "BrowserView";
            this.Size = new System.Drawing.Size(800, 600);
            this.jSplitContainer.Panel1.ResumeLayout(false);
            this.jSplitContainer.Panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer jSplitContainer;
        private BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace subWorkspace;
        private BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace naviWorkspace;


    }
}
