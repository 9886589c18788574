namespace BRITEZA.XTrend.Modules
{
	partial class JDataExport
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.tabDataExport = new System.Windows.Forms.TabControl();
			this.tpCurrent = new System.Windows.Forms.TabPage();
			this.richTextBoxMessage = new System.Windows.Forms.RichTextBox();
			this.rbImage = new System.Windows.Forms.RadioButton();
			this.lblFN = new System.Windows.Forms.Label();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.saveFileBox = new BRITEZA.XTrend.Controls.JSaveFileBox();
			this.jPanel1 = new System.Windows.Forms.Panel();
			this.tabDataExport.SuspendLayout();
			this.tpCurrent.SuspendLayout();
			this.jPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabDataExport
			// 
			this.tabDataExport.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabDataExport.Controls.Add(this.tpCurrent);
			this.tabDataExport.Location = new System.Drawing.Point(3, 6);
			this.tabDataExport.Name = "tabDataExport";
			this.tabDataExport.SelectedIndex = 0;
			this.tabDataExport.Size = new System.Drawing.Size(430, 175);
			this.tabDataExport.TabIndex = 2;
			// 
			// tpCurrent
			// 
			this.tpCurrent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tpCurrent.Controls.Add(this.richTextBoxMessage);
			this.tpCurrent.Controls.Add(this.rbImage);
			this.tpCurrent.Location = new System.Drawing.Point(4, 24);
			this.tpCurrent.Name = "tpCurrent";
			this.tpCurrent.Padding = new System.Windows.Forms.Padding(3);
			this.tpCurrent.Size = new System.Drawing.Size(422, 147);
			this.tpCurrent.TabIndex = 0;
			this.tpCurrent.Text = "当前屏幕";
			// 
			// richTextBoxMessage
			// 
			this.richTextBoxMessage.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxMessage.Location = new System.Drawing.Point(17, 72);
			this.richTextBoxMessage.Name = "richTextBoxMessage";
			this.richTextBoxMessage.Size = new System.Drawing.Size(388, 47);
			this.richTextBoxMessage.TabIndex = 1;
			this.richTextBoxMessage.Text = "将当前屏幕数据保存到一个格式化的文件中， 可以在其他版本软件或者统计软件中进行处理。";
			// 
			// rbImage
			// 
			this.rbImage.AutoSize = true;
			this.rbImage.BackColor = System.Drawing.Color.Transparent;
			this.rbImage.Checked = true;
			this.rbImage.Location = new System.Drawing.Point(18, 25);
			this.rbImage.Name = "rbImage";
			this.rbImage.Size = new System.Drawing.Size(71, 16);
			this.rbImage.TabIndex = 0;
			this.rbImage.TabStop = true;
			this.rbImage.Text = "图像文件";
			this.rbImage.UseVisualStyleBackColor = true;
			this.rbImage.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// lblFN
			// 
			this.lblFN.AutoSize = true;
			this.lblFN.BackColor = System.Drawing.Color.Transparent;
			this.lblFN.Location = new System.Drawing.Point(3, 18);
			this.lblFN.Name = "lblFN";
			this.lblFN.Size = new System.Drawing.Size(77, 12);
			this.lblFN.TabIndex = 3;
			this.lblFN.Text = "存盘文件名：";
			this.lblFN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnExport
			// 
			this.btnExport.BackColor = System.Drawing.Color.Transparent;
			this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnExport.Location = new System.Drawing.Point(249, 54);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(75, 23);
			this.btnExport.TabIndex = 4;
			this.btnExport.Text = "导出";
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCancel.Location = new System.Drawing.Point(330, 54);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// saveFileBox
			// 
			this.saveFileBox.BackColor = System.Drawing.Color.Transparent;
			this.saveFileBox.Filter = "txt files (*.txt)|*.txt";
			this.saveFileBox.Location = new System.Drawing.Point(81, 14);
			this.saveFileBox.Name = "saveFileBox";
			this.saveFileBox.Size = new System.Drawing.Size(324, 21);
			this.saveFileBox.TabIndex = 6;
			this.saveFileBox.FileDialog += new System.EventHandler(this.saveFileBox_FileDialog);
			// 
			// jPanel1
			// 
			this.jPanel1.BackColor = System.Drawing.Color.Transparent;
			this.jPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.jPanel1.Controls.Add(this.btnCancel);
			this.jPanel1.Controls.Add(this.saveFileBox);
			this.jPanel1.Controls.Add(this.lblFN);
			this.jPanel1.Controls.Add(this.btnExport);
			this.jPanel1.Location = new System.Drawing.Point(7, 187);
			this.jPanel1.Name = "jPanel1";
			this.jPanel1.Size = new System.Drawing.Size(420, 101);
			this.jPanel1.TabIndex = 7;
			// 
			// JDataExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.jPanel1);
			this.Controls.Add(this.tabDataExport);
			this.Name = "JDataExport";
			this.Size = new System.Drawing.Size(448, 304);
			this.tabDataExport.ResumeLayout(false);
			this.tpCurrent.ResumeLayout(false);
			this.tpCurrent.PerformLayout();
			this.jPanel1.ResumeLayout(false);
			this.jPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabDataExport;
		private System.Windows.Forms.TabPage tpCurrent;
		private System.Windows.Forms.RadioButton rbImage;
		private System.Windows.Forms.Label lblFN;
		private System.Windows.Forms.RichTextBox richTextBoxMessage;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnCancel;
		private BRITEZA.XTrend.Controls.JSaveFileBox saveFileBox;
		private System.Windows.Forms.Panel jPanel1;
	}
}
