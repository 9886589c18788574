/*
 * Lets the user pick a backup folder and tick which kinds of data to restore, then passes the work
 * to whatever handles Restore. The path lives only in the read-only saveBox, which is filled by
 * the browse dialog or the FileName setter. RestoreFiles is rebuilt from the four check boxes each
 * time it is read, and the restore button forwards its click to Restore.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
	/// <summary>
	/// 数据恢复面板：选择备份所在目录和要恢复的数据项；复制文件由 Restore 的处理者完成。
	/// </summary>
	public class JDataRestore : JUserControl
	{
		public event EventHandler Restore;

		private System.Windows.Forms.GroupBox grpPath;
		private System.Windows.Forms.GroupBox grpOptions;
		private System.Windows.Forms.CheckBox jCheckBoxPersonal;
		private System.Windows.Forms.CheckBox jCheckBoxInvest;
		private System.Windows.Forms.CheckBox jCheckBoxDefine;
		private System.Windows.Forms.CheckBox jCheckBoxSelect;
		private System.Windows.Forms.Button btnRestore;
		private System.Windows.Forms.Label jLabel1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Button jButtonSelect;
		private System.Windows.Forms.TextBox saveBox ;

		private System.ComponentModel.IContainer components = null;

		public JDataRestore()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 备份文件所在目录
		/// </summary>
		public string FileName
		{
			get 
			{
				return this.saveBox.Text ;
			}
			set 
			{
				this.saveBox.Text = value ;
			}
		}

		/// <summary>
		/// Order is fixed as SelectStock, DefineFormula, Invest, Personal, whatever order the boxes
		/// were ticked in; the list is empty when nothing is ticked.
		/// </summary>
		public List<BackupFileType> RestoreFiles
		{
			get 
			{
				List<BackupFileType> list = new List<BackupFileType>();
				if (this.jCheckBoxSelect.Checked)
				{
					list.Add(BackupFileType.SelectStock);
				}
				if (this.jCheckBoxDefine.Checked)
				{
					list.Add(BackupFileType.DefineFormula);
				}
				if (this.jCheckBoxInvest.Checked)
				{
					list.Add(BackupFileType.Invest);
				}
				if (this.jCheckBoxPersonal.Checked)
				{
					list.Add(BackupFileType.Personal);
				}
				return list;
			}
		}

		private void btnRestore_Click(object sender, System.EventArgs e)
		{
			if (this.Restore != null)
			{
				// The sender passed on is the restore button, not this panel.
				this.Restore(sender, e);
			}
		}

		private void jButtonSelect_Click(object sender, System.EventArgs e)
		{
			// Cancelling the dialog leaves the previous path in place.
			if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.saveBox.Text = this.folderBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// components is disposed only when it was created; child controls are released through the
		/// base Dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.grpPath = new System.Windows.Forms.GroupBox();
			this.jButtonSelect = new System.Windows.Forms.Button();
			this.saveBox = new System.Windows.Forms.TextBox();
			this.jLabel1 = new System.Windows.Forms.Label();
			this.grpOptions = new System.Windows.Forms.GroupBox();
			this.jCheckBoxPersonal = new System.Windows.Forms.CheckBox();
			this.jCheckBoxInvest = new System.Windows.Forms.CheckBox();
			this.jCheckBoxDefine = new System.Windows.Forms.CheckBox();
			this.jCheckBoxSelect = new System.Windows.Forms.CheckBox();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.btnRestore = new System.Windows.Forms.Button();
			this.grpPath.SuspendLayout();
			this.grpOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpPath
			// 
			this.grpPath.BackColor = System.Drawing.Color.Transparent;
			this.grpPath.Controls.Add(this.jButtonSelect);
			this.grpPath.Controls.Add(this.saveBox);
			this.grpPath.Controls.Add(this.jLabel1);
			this.grpPath.Location = new System.Drawing.Point(10, 15);
			this.grpPath.Name = "grpPath";
			this.grpPath.Size = new System.Drawing.Size(414, 85);
			this.grpPath.TabIndex = 0;
			this.grpPath.TabStop = false;
			this.grpPath.Text = "目标路径";
			// 
			// jButtonSelect
			// 
			this.jButtonSelect.BackColor = System.Drawing.Color.Transparent;
			this.jButtonSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.jButtonSelect.Location = new System.Drawing.Point(342, 43);
			this.jButtonSelect.Name = "jButtonSelect";
			this.jButtonSelect.Size = new System.Drawing.Size(48, 23);
			this.jButtonSelect.TabIndex = 3;
			this.jButtonSelect.Text = "浏览";
			this.jButtonSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jButtonSelect.Click += new System.EventHandler(this.jButtonSelect_Click);
			// 
			// saveBox
			// 
			this.saveBox.Location = new System.Drawing.Point(9, 43);
			this.saveBox.Name = "saveBox";
			this.saveBox.ReadOnly = true;
			this.saveBox.Size = new System.Drawing.Size(327, 21);
			this.saveBox.TabIndex = 2;
			// 
			// jLabel1
			// 
			this.jLabel1.BackColor = System.Drawing.Color.Transparent;
			this.jLabel1.Location = new System.Drawing.Point(9, 17);
			this.jLabel1.Name = "jLabel1";
			this.jLabel1.Size = new System.Drawing.Size(168, 23);
			this.jLabel1.TabIndex = 1;
			this.jLabel1.Text = "请选择备份数据所在的目录：";
			this.jLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpOptions
			// 
			this.grpOptions.BackColor = System.Drawing.Color.Transparent;
			this.grpOptions.Controls.Add(this.jCheckBoxPersonal);
			this.grpOptions.Controls.Add(this.jCheckBoxInvest);
			this.grpOptions.Controls.Add(this.jCheckBoxDefine);
			this.grpOptions.Controls.Add(this.jCheckBoxSelect);
			this.grpOptions.Location = new System.Drawing.Point(10, 118);
			this.grpOptions.Name = "grpOptions";
			this.grpOptions.Size = new System.Drawing.Size(414, 127);
			this.grpOptions.TabIndex = 0;
			this.grpOptions.TabStop = false;
			this.grpOptions.Text = "请选择你要恢复的数据";
			// 
			// jCheckBoxPersonal
			// 
			this.jCheckBoxPersonal.AutoSize = true;
			this.jCheckBoxPersonal.BackColor = System.Drawing.Color.Transparent;
			this.jCheckBoxPersonal.Location = new System.Drawing.Point(209, 67);
			this.jCheckBoxPersonal.Name = "jCheckBoxPersonal";
			this.jCheckBoxPersonal.Size = new System.Drawing.Size(108, 16);
			this.jCheckBoxPersonal.TabIndex = 0;
			this.jCheckBoxPersonal.Text = "所有个性化设置";
			this.jCheckBoxPersonal.UseVisualStyleBackColor = true;
			// 
			// jCheckBoxInvest
			// 
			this.jCheckBoxInvest.AutoSize = true;
			this.jCheckBoxInvest.BackColor = System.Drawing.Color.Transparent;
			this.jCheckBoxInvest.Location = new System.Drawing.Point(25, 67);
			this.jCheckBoxInvest.Name = "jCheckBoxInvest";
			this.jCheckBoxInvest.Size = new System.Drawing.Size(72, 16);
			this.jCheckBoxInvest.TabIndex = 0;
			this.jCheckBoxInvest.Text = "投资日记";
			this.jCheckBoxInvest.UseVisualStyleBackColor = true;
			// 
			// jCheckBoxDefine
			// 
			this.jCheckBoxDefine.AutoSize = true;
			this.jCheckBoxDefine.BackColor = System.Drawing.Color.Transparent;
			this.jCheckBoxDefine.Location = new System.Drawing.Point(209, 35);
			this.jCheckBoxDefine.Name = "jCheckBoxDefine";
			this.jCheckBoxDefine.Size = new System.Drawing.Size(84, 16);
			this.jCheckBoxDefine.TabIndex = 0;
			this.jCheckBoxDefine.Text = "自定义公式";
			this.jCheckBoxDefine.UseVisualStyleBackColor = true;
			// 
			// jCheckBoxSelect
			// 
			this.jCheckBoxSelect.AutoSize = true;
			this.jCheckBoxSelect.BackColor = System.Drawing.Color.Transparent;
			this.jCheckBoxSelect.Location = new System.Drawing.Point(25, 35);
			this.jCheckBoxSelect.Name = "jCheckBoxSelect";
			this.jCheckBoxSelect.Size = new System.Drawing.Size(96, 16);
			this.jCheckBoxSelect.TabIndex = 0;
			this.jCheckBoxSelect.Text = "自选股等板块";
			this.jCheckBoxSelect.UseVisualStyleBackColor = true;
			// 
			// btnRestore
			// 
			this.btnRestore.BackColor = System.Drawing.Color.Transparent;
			this.btnRestore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnRestore.Location = new System.Drawing.Point(349, 263);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(75, 23);
			this.btnRestore.TabIndex = 1;
			this.btnRestore.Text = "恢复";
			this.btnRestore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// JDataRestore
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.btnRestore);
			this.Controls.Add(this.grpOptions);
			this.Controls.Add(this.grpPath);
			this.Name = "JDataRestore";
			this.Size = new System.Drawing.Size(454, 305);
			this.grpPath.ResumeLayout(false);
			this.grpPath.PerformLayout();
			this.grpOptions.ResumeLayout(false);
			this.grpOptions.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
