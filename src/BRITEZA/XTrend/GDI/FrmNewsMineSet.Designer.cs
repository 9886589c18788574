namespace BRITEZA.XTrend.GDI
{
    partial class FrmNewsMineSet
    {
        private System.Windows.Forms.TabControl jTabs1;
        private System.Windows.Forms.TabPage tbStock;
        private System.Windows.Forms.TabPage tbDapan;
        private System.Windows.Forms.GroupBox jgMinStock;
        private System.Windows.Forms.GroupBox jgKStock;
        private System.Windows.Forms.GroupBox jgMinDapan;
        private System.Windows.Forms.GroupBox jgKDapan;
        private System.Windows.Forms.CheckBox jcGPPJLSYCSJ;
        private System.Windows.Forms.CheckBox jcZXGG;
        private System.Windows.Forms.CheckBox jcXGYJBG;
        private System.Windows.Forms.CheckBox jcXGXWDT;
        private System.Windows.Forms.CheckBox jcZXYB;
        private System.Windows.Forms.CheckBox jcXGXWDTM;
        private System.Windows.Forms.CheckBox jcZXYBM;
        private System.Windows.Forms.CheckBox jcXGYJBGM;
        private System.Windows.Forms.CheckBox jcZXGGM;
        private System.Windows.Forms.CheckBox jcGPPJLSYCSJM;
        private System.Windows.Forms.CheckBox jcYZJYBWM;
        private System.Windows.Forms.CheckBox jcHGSJM;
        private System.Windows.Forms.CheckBox jcJYSXXM;
        private System.Windows.Forms.CheckBox jcYZJYBW;
        private System.Windows.Forms.CheckBox jcHGSJ;
        private System.Windows.Forms.CheckBox jcJYSXX;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox cbSwitch;

        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewsMineSet));
            this.jTabs1 = new System.Windows.Forms.TabControl();
            this.tbStock = new System.Windows.Forms.TabPage();
            this.jgMinStock = new System.Windows.Forms.GroupBox();
            this.jcXGXWDTM = new System.Windows.Forms.CheckBox();
            this.jcZXYBM = new System.Windows.Forms.CheckBox();
            this.jcXGYJBGM = new System.Windows.Forms.CheckBox();
            this.jcZXGGM = new System.Windows.Forms.CheckBox();
            this.jcGPPJLSYCSJM = new System.Windows.Forms.CheckBox();
            this.jgKStock = new System.Windows.Forms.GroupBox();
            this.jcGPPJLSYCSJ = new System.Windows.Forms.CheckBox();
            this.jcZXGG = new System.Windows.Forms.CheckBox();
            this.jcXGYJBG = new System.Windows.Forms.CheckBox();
            this.jcXGXWDT = new System.Windows.Forms.CheckBox();
            this.jcZXYB = new System.Windows.Forms.CheckBox();
            this.tbDapan = new System.Windows.Forms.TabPage();
            this.jgMinDapan = new System.Windows.Forms.GroupBox();
            this.jcYZJYBWM = new System.Windows.Forms.CheckBox();
            this.jcHGSJM = new System.Windows.Forms.CheckBox();
            this.jcJYSXXM = new System.Windows.Forms.CheckBox();
            this.jgKDapan = new System.Windows.Forms.GroupBox();
            this.jcYZJYBW = new System.Windows.Forms.CheckBox();
            this.jcHGSJ = new System.Windows.Forms.CheckBox();
            this.jcJYSXX = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbSwitch = new System.Windows.Forms.CheckBox();
            this.jTabs1.SuspendLayout();
            this.tbStock.SuspendLayout();
            this.jgMinStock.SuspendLayout();
            this.jgKStock.SuspendLayout();
            this.tbDapan.SuspendLayout();
            this.jgMinDapan.SuspendLayout();
            this.jgKDapan.SuspendLayout();
            this.SuspendLayout();
            // 
            // jTabs1
            // 
            this.jTabs1.Controls.Add(this.tbStock);
            this.jTabs1.Controls.Add(this.tbDapan);
            this.jTabs1.Location = new System.Drawing.Point(7, 3);
            this.jTabs1.Name = "jTabs1";
            this.jTabs1.SelectedIndex = 0;
            this.jTabs1.Size = new System.Drawing.Size(406, 280);
            this.jTabs1.TabIndex = 0;
            // 
            // tbStock
            // 
            this.tbStock.Controls.Add(this.jgMinStock);
            this.tbStock.Controls.Add(this.jgKStock);
            this.tbStock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbStock.Location = new System.Drawing.Point(4, 21);
            this.tbStock.Name = "tbStock";
            this.tbStock.Padding = new System.Windows.Forms.Padding(3);
            this.tbStock.Size = new System.Drawing.Size(398, 255);
            this.tbStock.TabIndex = 0;
            this.tbStock.Text = " 股票";
            this.tbStock.UseVisualStyleBackColor = true;
            // 
            // jgMinStock
            // 
            this.jgMinStock.BackColor = System.Drawing.Color.Transparent;
            this.jgMinStock.Controls.Add(this.jcXGXWDTM);
            this.jgMinStock.Controls.Add(this.jcZXYBM);
            this.jgMinStock.Controls.Add(this.jcXGYJBGM);
            this.jgMinStock.Controls.Add(this.jcZXGGM);
            this.jgMinStock.Controls.Add(this.jcGPPJLSYCSJM);
            this.jgMinStock.Location = new System.Drawing.Point(204, 6);
            this.jgMinStock.Name = "jgMinStock";
            this.jgMinStock.Size = new System.Drawing.Size(188, 240);
            this.jgMinStock.TabIndex = 1;
            this.jgMinStock.TabStop = false;
            this.jgMinStock.Text = "分时加载内容";
            // 
            // jcXGXWDTM
            // 
            this.jcXGXWDTM.AutoSize = true;
            this.jcXGXWDTM.BackColor = System.Drawing.Color.Transparent;
            this.jcXGXWDTM.Location = new System.Drawing.Point(32, 69);
            this.jcXGXWDTM.Name = "jcXGXWDTM";
            this.jcXGXWDTM.Size = new System.Drawing.Size(96, 16);
            this.jcXGXWDTM.TabIndex = 0;
            this.jcXGXWDTM.Text = "相关新闻动态";
            this.jcXGXWDTM.UseVisualStyleBackColor = true;
            // 
            // jcZXYBM
            // 
            this.jcZXYBM.AutoSize = true;
            this.jcZXYBM.BackColor = System.Drawing.Color.Transparent;
            this.jcZXYBM.Location = new System.Drawing.Point(32, 29);
            this.jcZXYBM.Name = "jcZXYBM";
            this.jcZXYBM.Size = new System.Drawing.Size(72, 16);
            this.jcZXYBM.TabIndex = 0;
            this.jcZXYBM.Text = "最新研报";
            this.jcZXYBM.UseVisualStyleBackColor = true;
            // 
            // jcXGYJBGM
            // 
            this.jcXGYJBGM.AutoSize = true;
            this.jcXGYJBGM.BackColor = System.Drawing.Color.Transparent;
            this.jcXGYJBGM.Location = new System.Drawing.Point(32, 110);
            this.jcXGYJBGM.Name = "jcXGYJBGM";
            this.jcXGYJBGM.Size = new System.Drawing.Size(96, 16);
            this.jcXGYJBGM.TabIndex = 0;
            this.jcXGYJBGM.Text = "相关研究报告";
            this.jcXGYJBGM.UseVisualStyleBackColor = true;
            // 
            // jcZXGGM
            // 
            this.jcZXGGM.AutoSize = true;
            this.jcZXGGM.BackColor = System.Drawing.Color.Transparent;
            this.jcZXGGM.Location = new System.Drawing.Point(32, 148);
            this.jcZXGGM.Name = "jcZXGGM";
            this.jcZXGGM.Size = new System.Drawing.Size(72, 16);
            this.jcZXGGM.TabIndex = 0;
            this.jcZXGGM.Text = "最新公告";
            this.jcZXGGM.UseVisualStyleBackColor = true;
            // 
            // jcGPPJLSYCSJM
            // 
            this.jcGPPJLSYCSJM.AutoSize = true;
            this.jcGPPJLSYCSJM.BackColor = System.Drawing.Color.Transparent;
            this.jcGPPJLSYCSJM.Location = new System.Drawing.Point(32, 186);
            this.jcGPPJLSYCSJM.Name = "jcGPPJLSYCSJM";
            this.jcGPPJLSYCSJM.Size = new System.Drawing.Size(156, 16);
            this.jcGPPJLSYCSJM.TabIndex = 0;
            this.jcGPPJLSYCSJM.Text = "股票评级，历史预测数据";
            this.jcGPPJLSYCSJM.UseVisualStyleBackColor = true;
            // 
            // jgKStock
            // 
            this.jgKStock.BackColor = System.Drawing.Color.Transparent;
            this.jgKStock.Controls.Add(this.jcGPPJLSYCSJ);
            this.jgKStock.Controls.Add(this.jcZXGG);
            this.jgKStock.Controls.Add(this.jcXGYJBG);
            this.jgKStock.Controls.Add(this.jcXGXWDT);
            this.jgKStock.Controls.Add(this.jcZXYB);
            this.jgKStock.Location = new System.Drawing.Point(6, 6);
            this.jgKStock.Name = "jgKStock";
            this.jgKStock.Size = new System.Drawing.Size(188, 240);
            this.jgKStock.TabIndex = 1;
            this.jgKStock.TabStop = false;
            this.jgKStock.Text = "K线加载内容";
            // 
            // jcGPPJLSYCSJ
            // 
            this.jcGPPJLSYCSJ.AutoSize = true;
            this.jcGPPJLSYCSJ.BackColor = System.Drawing.Color.Transparent;
            this.jcGPPJLSYCSJ.Location = new System.Drawing.Point(32, 186);
            this.jcGPPJLSYCSJ.Name = "jcGPPJLSYCSJ";
            this.jcGPPJLSYCSJ.Size = new System.Drawing.Size(156, 16);
            this.jcGPPJLSYCSJ.TabIndex = 0;
            this.jcGPPJLSYCSJ.Text = "股票评级，历史预测数据";
            this.jcGPPJLSYCSJ.UseVisualStyleBackColor = true;
            // 
            // jcZXGG
            // 
            this.jcZXGG.AutoSize = true;
            this.jcZXGG.BackColor = System.Drawing.Color.Transparent;
            this.jcZXGG.Location = new System.Drawing.Point(32, 148);
            this.jcZXGG.Name = "jcZXGG";
            this.jcZXGG.Size = new System.Drawing.Size(72, 16);
            this.jcZXGG.TabIndex = 0;
            this.jcZXGG.Text = "最新公告";
            this.jcZXGG.UseVisualStyleBackColor = true;
            // 
            // jcXGYJBG
            // 
            this.jcXGYJBG.AutoSize = true;
            this.jcXGYJBG.BackColor = System.Drawing.Color.Transparent;
            this.jcXGYJBG.Location = new System.Drawing.Point(32, 110);
            this.jcXGYJBG.Name = "jcXGYJBG";
            this.jcXGYJBG.Size = new System.Drawing.Size(96, 16);
            this.jcXGYJBG.TabIndex = 0;
            this.jcXGYJBG.Text = "相关研究报告";
            this.jcXGYJBG.UseVisualStyleBackColor = true;
            // 
            // jcXGXWDT
            // 
            this.jcXGXWDT.AutoSize = true;
            this.jcXGXWDT.BackColor = System.Drawing.Color.Transparent;
            this.jcXGXWDT.Location = new System.Drawing.Point(32, 69);
            this.jcXGXWDT.Name = "jcXGXWDT";
            this.jcXGXWDT.Size = new System.Drawing.Size(96, 16);
            this.jcXGXWDT.TabIndex = 0;
            this.jcXGXWDT.Text = "相关新闻动态";
            this.jcXGXWDT.UseVisualStyleBackColor = true;
            // 
            // jcZXYB
            // 
            this.jcZXYB.AutoSize = true;
            this.jcZXYB.BackColor = System.Drawing.Color.Transparent;
            this.jcZXYB.Location = new System.Drawing.Point(32, 29);
            this.jcZXYB.Name = "jcZXYB";
            this.jcZXYB.Size = new System.Drawing.Size(72, 16);
            this.jcZXYB.TabIndex = 0;
            this.jcZXYB.Text = "最新研报";
            this.jcZXYB.UseVisualStyleBackColor = true;
            // 
            // tbDapan
            // 
            this.tbDapan.Controls.Add(this.jgMinDapan);
            this.tbDapan.Controls.Add(this.jgKDapan);
            this.tbDapan.Location = new System.Drawing.Point(4, 21);
            this.tbDapan.Name = "tbDapan";
            this.tbDapan.Padding = new System.Windows.Forms.Padding(3);
            this.tbDapan.Size = new System.Drawing.Size(398, 255);
            this.tbDapan.TabIndex = 1;
            this.tbDapan.Text = " 大盘";
            this.tbDapan.UseVisualStyleBackColor = true;
            // 
            // jgMinDapan
            // 
            this.jgMinDapan.BackColor = System.Drawing.Color.Transparent;
            this.jgMinDapan.Controls.Add(this.jcYZJYBWM);
            this.jgMinDapan.Controls.Add(this.jcHGSJM);
            this.jgMinDapan.Controls.Add(this.jcJYSXXM);
            this.jgMinDapan.Location = new System.Drawing.Point(204, 6);
            this.jgMinDapan.Name = "jgMinDapan";
            this.jgMinDapan.Size = new System.Drawing.Size(188, 240);
            this.jgMinDapan.TabIndex = 0;
            this.jgMinDapan.TabStop = false;
            this.jgMinDapan.Text = "分时加载内容";
            // 
            // jcYZJYBWM
            // 
            this.jcYZJYBWM.AutoSize = true;
            this.jcYZJYBWM.BackColor = System.Drawing.Color.Transparent;
            this.jcYZJYBWM.Location = new System.Drawing.Point(42, 159);
            this.jcYZJYBWM.Name = "jcYZJYBWM";
            this.jcYZJYBWM.Size = new System.Drawing.Size(96, 16);
            this.jcYZJYBWM.TabIndex = 0;
            this.jcYZJYBWM.Text = "一周交易备忘";
            this.jcYZJYBWM.UseVisualStyleBackColor = true;
            // 
            // jcHGSJM
            // 
            this.jcHGSJM.AutoSize = true;
            this.jcHGSJM.BackColor = System.Drawing.Color.Transparent;
            this.jcHGSJM.Location = new System.Drawing.Point(42, 111);
            this.jcHGSJM.Name = "jcHGSJM";
            this.jcHGSJM.Size = new System.Drawing.Size(72, 16);
            this.jcHGSJM.TabIndex = 0;
            this.jcHGSJM.Text = "宏观数据";
            this.jcHGSJM.UseVisualStyleBackColor = true;
            // 
            // jcJYSXXM
            // 
            this.jcJYSXXM.AutoSize = true;
            this.jcJYSXXM.BackColor = System.Drawing.Color.Transparent;
            this.jcJYSXXM.Location = new System.Drawing.Point(42, 64);
            this.jcJYSXXM.Name = "jcJYSXXM";
            this.jcJYSXXM.Size = new System.Drawing.Size(84, 16);
            this.jcJYSXXM.TabIndex = 0;
            this.jcJYSXXM.Text = "交易所信息";
            this.jcJYSXXM.UseVisualStyleBackColor = true;
            // 
            // jgKDapan
            // 
            this.jgKDapan.BackColor = System.Drawing.Color.Transparent;
            this.jgKDapan.Controls.Add(this.jcYZJYBW);
            this.jgKDapan.Controls.Add(this.jcHGSJ);
            this.jgKDapan.Controls.Add(this.jcJYSXX);
            this.jgKDapan.Location = new System.Drawing.Point(6, 6);
            this.jgKDapan.Name = "jgKDapan";
            this.jgKDapan.Size = new System.Drawing.Size(188, 240);
            this.jgKDapan.TabIndex = 0;
            this.jgKDapan.TabStop = false;
            this.jgKDapan.Text = "K线加载内容";
            // 
            // jcYZJYBW
            // 
            this.jcYZJYBW.AutoSize = true;
            this.jcYZJYBW.BackColor = System.Drawing.Color.Transparent;
            this.jcYZJYBW.Location = new System.Drawing.Point(36, 159);
            this.jcYZJYBW.Name = "jcYZJYBW";
            this.jcYZJYBW.Size = new System.Drawing.Size(96, 16);
            this.jcYZJYBW.TabIndex = 0;
            this.jcYZJYBW.Text = "一周交易备忘";
            this.jcYZJYBW.UseVisualStyleBackColor = true;
            // 
            // jcHGSJ
            // 
            this.jcHGSJ.AutoSize = true;
            this.jcHGSJ.BackColor = System.Drawing.Color.Transparent;
            this.jcHGSJ.Location = new System.Drawing.Point(36, 111);
            this.jcHGSJ.Name = "jcHGSJ";
            this.jcHGSJ.Size = new System.Drawing.Size(72, 16);
            this.jcHGSJ.TabIndex = 0;
            this.jcHGSJ.Text = "宏观数据";
            this.jcHGSJ.UseVisualStyleBackColor = true;
            // 
            // jcJYSXX
            // 
            this.jcJYSXX.AutoSize = true;
            this.jcJYSXX.BackColor = System.Drawing.Color.Transparent;
            this.jcJYSXX.Location = new System.Drawing.Point(36, 64);
            this.jcJYSXX.Name = "jcJYSXX";
            this.jcJYSXX.Size = new System.Drawing.Size(84, 16);
            this.jcJYSXX.TabIndex = 0;
            this.jcJYSXX.Text = "交易所信息";
            this.jcJYSXX.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Location = new System.Drawing.Point(244, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Location = new System.Drawing.Point(335, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbSwitch
            // 
            this.cbSwitch.AutoSize = true;
            this.cbSwitch.BackColor = System.Drawing.Color.Transparent;
            this.cbSwitch.Location = new System.Drawing.Point(12, 293);
            this.cbSwitch.Name = "cbSwitch";
            this.cbSwitch.Size = new System.Drawing.Size(96, 16);
            this.cbSwitch.TabIndex = 1;
            this.cbSwitch.Text = "显示信息地雷";
            this.cbSwitch.UseVisualStyleBackColor = false;
            // 
            // FrmNewsMineSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 319);
            this.Controls.Add(this.cbSwitch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.jTabs1);
            this.Icon = BRITEZA.XTrend.GDI.Properties.Resources.SHico;
            this.Name = "FrmNewsMineSet";
            this.Text = "信息地雷设置";
            this.jTabs1.ResumeLayout(false);
            this.tbStock.ResumeLayout(false);
            this.jgMinStock.ResumeLayout(false);
            this.jgMinStock.PerformLayout();
            this.jgKStock.ResumeLayout(false);
            this.jgKStock.PerformLayout();
            this.tbDapan.ResumeLayout(false);
            this.jgMinDapan.ResumeLayout(false);
            this.jgMinDapan.PerformLayout();
            this.jgKDapan.ResumeLayout(false);
            this.jgKDapan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
