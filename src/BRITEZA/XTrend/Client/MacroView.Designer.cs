namespace BRITEZA.XTrend.Client
{
    public partial class MacroView
    {
        JLink jLink1;
        JLink jLink2;
        JLink jLink3;
        JLink jLink4;
        JLink jLink5;
        JLink jLink6;
        JLink jLink7;
        JLink jLink8;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroView));
            this.jLink1 = new BRITEZA.XTrend.Client.JLink();
            this.jLink2 = new BRITEZA.XTrend.Client.JLink();
            this.jLink3 = new BRITEZA.XTrend.Client.JLink();
            this.jLink4 = new BRITEZA.XTrend.Client.JLink();
            this.jLink5 = new BRITEZA.XTrend.Client.JLink();
            this.jLink6 = new BRITEZA.XTrend.Client.JLink();
            this.jLink7 = new BRITEZA.XTrend.Client.JLink();
            this.jLink8 = new BRITEZA.XTrend.Client.JLink();
            this.SuspendLayout();
            // 
            // jLink1
            // 
            this.jLink1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jLink1.Image = ((System.Drawing.Image)(resources.GetObject("jLink1.Image")));
            this.jLink1.Location = new System.Drawing.Point(16, 45);
            this.jLink1.Name = "jLink1";
            this.jLink1.OrgColor = false;
            this.jLink1.Size = new System.Drawing.Size(122, 24);
            this.jLink1.TabIndex = 1;
            this.jLink1.Text = "国民生产总值";
            this.jLink1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jLink1.Click += new System.EventHandler(this.jLink_Click);
            // 
            // jLink2
            // 
            this.jLink2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jLink2.Image = ((System.Drawing.Image)(resources.GetObject("jLink2.Image")));
            this.jLink2.Location = new System.Drawing.Point(155, 45);
            this.jLink2.Name = "jLink2";
            this.jLink2.OrgColor = false;
            this.jLink2.Size = new System.Drawing.Size(122, 24);
            this.jLink2.TabIndex = 2;
            this.jLink2.Text = "消费者物价指数";
            this.jLink2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jLink2.Click += new System.EventHandler(this.jLink_Click);
            // 
            // jLink3
            // 
            this.jLink3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jLink3.Image = ((System.Drawing.Image)(resources.GetObject("jLink3.Image")));
            this.jLink3.Location = new System.Drawing.Point(155, 76);
            this.jLink3.Name = "jLink3";
            this.jLink3.OrgColor = false;
            this.jLink3.Size = new System.Drawing.Size(122, 24);
            this.jLink3.TabIndex = 4;
            this.jLink3.Text = "货币供应量";
            this.jLink3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jLink3.Click += new System.EventHandler(jLink_Click);
            // 
            // jLink4
            // 
            this.jLink4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jLink4.Image = ((System.Drawing.Image)(resources.GetObject("jLink4.Image")));
            this.jLink4.Location = new System.Drawing.Point(16, 77);
            this.jLink4.Name = "jLink4";
            this.jLink4.OrgColor = false;
            this.jLink4.Size = new System.Drawing.Size(122, 24);
            this.jLink4.TabIndex = 3;
            this.jLink4.Text = "生产者物价指数";
            this.jLink4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jLink4.Click += new System.EventHandler(this.jLink_Click);
            // 
            // jLink5
            // 
            this.jLink5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jLink5.Image = ((System.Drawing.Image)(resources.GetObject("jLink5.Image")));
            this.jLink5.Location = new System.Drawing.Point(155, 110);
            this.jLink5.Name = "jLink5";
            this.jLink5.OrgColor = false;
            this.jLink5.Size = new System.Drawing.Size(122, 24);
            this.jLink5.TabIndex = 6;
            this.jLink5.Text = "人民币利率";
            this.jLink5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jLink5.Click += new System.EventHandler(this.jLink_Click);
            // 
            // jLink6
            // 
            this.jLink6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jLink6.Image = ((System.Drawing.Image)(resources.GetObject("jLink6.Image")));
            this.jLink6.Location = new System.Drawing.Point(17, 110);
            this.jLink6.Name = "jLink6";
            this.jLink6.OrgColor = false;
            this.jLink6.Size = new System.Drawing.Size(122, 24);
            this.jLink6.TabIndex = 5;
            this.jLink6.Text = "人民币汇率";
            this.jLink6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jLink6.Click += new System.EventHandler(this.jLink_Click);
            // 
            // jLink7
            // 
            this.jLink7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jLink7.Image = ((System.Drawing.Image)(resources.GetObject("jLink7.Image")));
            this.jLink7.Location = new System.Drawing.Point(155, 144);
            this.jLink7.Name = "jLink7";
            this.jLink7.OrgColor = false;
            this.jLink7.Size = new System.Drawing.Size(122, 24);
            this.jLink7.TabIndex = 8;
            this.jLink7.Text = "外汇储备";
            this.jLink7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jLink7.Click += new System.EventHandler(this.jLink_Click);
            // 
            // jLink8
            // 
            this.jLink8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jLink8.Image = ((System.Drawing.Image)(resources.GetObject("jLink8.Image")));
            this.jLink8.Location = new System.Drawing.Point(17, 144);
            this.jLink8.Name = "jLink8";
            this.jLink8.OrgColor = false;
            this.jLink8.Size = new System.Drawing.Size(122, 24);
            this.jLink8.TabIndex = 7;
            this.jLink8.Text = "进出口";
            this.jLink8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jLink8.Click += new System.EventHandler(this.jLink_Click);
            // 
            // MacroView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jLink7);
            this.Controls.Add(this.jLink8);
            this.Controls.Add(this.jLink5);
            this.Controls.Add(this.jLink6);
            this.Controls.Add(this.jLink3);
            this.Controls.Add(this.jLink4);
            this.Controls.Add(this.jLink2);
            this.Controls.Add(this.jLink1);
            this.Name = "MacroView";
            this.Size = new System.Drawing.Size(300, 200);
            this.Text = "主要经济数据解读";
            this.Controls.SetChildIndex(this.jLink1, 0);
            this.Controls.SetChildIndex(this.jLink2, 0);
            this.Controls.SetChildIndex(this.jLink4, 0);
            this.Controls.SetChildIndex(this.jLink3, 0);
            this.Controls.SetChildIndex(this.jLink6, 0);
            this.Controls.SetChildIndex(this.jLink5, 0);
            this.Controls.SetChildIndex(this.jLink8, 0);
            this.Controls.SetChildIndex(this.jLink7, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
