namespace BRITEZA.XTrend.Client
{
    partial class IndexNaviView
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.directView1 = new BRITEZA.XTrend.Client.DirectView();
            this.eyeView1 = new BRITEZA.XTrend.Client.EyeView();
            this.schemaView1 = new BRITEZA.XTrend.Client.SchemaView();
            this.macroView1 = new BRITEZA.XTrend.Client.MacroView();
            this.investView1 = new BRITEZA.XTrend.Client.InvestView();
            this.snapGameView1 = new BRITEZA.XTrend.Client.SnapGameView();
            this.trendsView1 = new BRITEZA.XTrend.Client.TrendsView();
            this.spePromView1 = new BRITEZA.XTrend.Client.SpePromView();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackgroundImage = global::BRITEZA.XTrend.Client.Properties.Resources.bg_01;
            this.tableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.directView1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.eyeView1, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.schemaView1, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.macroView1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.investView1, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.snapGameView1, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.trendsView1, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.spePromView1, 1, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1115, 635);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // directView1
            // 
            this.directView1.BackColor = System.Drawing.Color.White;
            this.directView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.directView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.directView1.Location = new System.Drawing.Point(3, 3);
            this.directView1.Name = "directView1";
            this.directView1.Size = new System.Drawing.Size(294, 194);
            this.directView1.TabIndex = 0;
            this.directView1.Text = "大盘风向标";
            // 
            // eyeView1
            // 
            this.eyeView1.BackColor = System.Drawing.Color.White;
            this.eyeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.eyeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eyeView1.Location = new System.Drawing.Point(303, 3);
            this.eyeView1.Name = "eyeView1";
            this.eyeView1.Size = new System.Drawing.Size(294, 194);
            this.eyeView1.TabIndex = 1;
            this.eyeView1.Text = "星辰视点";
            // 
            // schemaView1
            // 
            this.schemaView1.BackColor = System.Drawing.Color.White;
            this.schemaView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.schemaView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schemaView1.Location = new System.Drawing.Point(603, 3);
            this.schemaView1.Name = "schemaView1";
            this.schemaView1.Size = new System.Drawing.Size(509, 194);
            this.schemaView1.TabIndex = 2;
            this.schemaView1.Text = "经典选股方案";
            // 
            // macroView1
            // 
            this.macroView1.BackColor = System.Drawing.Color.White;
            this.macroView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.macroView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.macroView1.Location = new System.Drawing.Point(3, 203);
            this.macroView1.Name = "macroView1";
            this.macroView1.Size = new System.Drawing.Size(294, 194);
            this.macroView1.TabIndex = 3;
            this.macroView1.Text = "主要经济数据解读";
            // 
            // investView1
            // 
            this.investView1.BackColor = System.Drawing.Color.White;
            this.investView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.investView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.investView1.Location = new System.Drawing.Point(303, 203);
            this.investView1.Name = "investView1";
            this.investView1.Size = new System.Drawing.Size(294, 194);
            this.investView1.TabIndex = 4;
            this.investView1.Text = "投资机会";
            // 
            // snapGameView1
            // 
            this.snapGameView1.BackColor = System.Drawing.Color.White;
            this.snapGameView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.snapGameView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.snapGameView1.Location = new System.Drawing.Point(603, 203);
            this.snapGameView1.Name = "snapGameView1";
            this.tableLayoutPanel.SetRowSpan(this.snapGameView1, 2);
            this.snapGameView1.Size = new System.Drawing.Size(509, 319);
            this.snapGameView1.TabIndex = 5;
            this.snapGameView1.Text = "盘口博弈";
            // 
            // trendsView1
            // 
            this.trendsView1.BackColor = System.Drawing.Color.White;
            this.trendsView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trendsView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trendsView1.Location = new System.Drawing.Point(3, 403);
            this.trendsView1.Name = "trendsView1";
            this.trendsView1.Size = new System.Drawing.Size(294, 229);
            this.trendsView1.TabIndex = 6;
            this.trendsView1.Text = "行业监测";
            // 
            // spePromView1
            // 
            this.spePromView1.BackColor = System.Drawing.Color.White;
            this.spePromView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spePromView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spePromView1.Location = new System.Drawing.Point(303, 403);
            this.spePromView1.Name = "spePromView1";
            this.spePromView1.Size = new System.Drawing.Size(294, 119);
            this.spePromView1.TabIndex = 7;
            this.spePromView1.Text = "每日投资提示";
            // 
            // IndexNaviView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IndexNaviView";
            this.Size = new System.Drawing.Size(1115, 635);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private BRITEZA.XTrend.Client.DirectView directView1;
        private BRITEZA.XTrend.Client.EyeView eyeView1;
        private BRITEZA.XTrend.Client.SchemaView schemaView1;
        private BRITEZA.XTrend.Client.MacroView macroView1;
        private BRITEZA.XTrend.Client.InvestView investView1;
        private BRITEZA.XTrend.Client.SnapGameView snapGameView1;
        private BRITEZA.XTrend.Client.TrendsView trendsView1;
        private BRITEZA.XTrend.Client.SpePromView spePromView1;
    }
}
