using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 数据清理
    /// </summary>
    public class JDataClean : Controls.JUserControl
    {
        private CheckBox jCheckBox1;
        private CheckBox jCheckBox2;
        private CheckBox jCheckBox3;
        private CheckBox jCheckBox4;
        private CheckBox jCheckBox5;
        private CheckBox jCheckBox6;
        private Button btnClean;
        private Button btnRestore;
        private Button btnCleanDefine;
        private Panel jPanel1;
        private Panel jPanel2;
        private Button jButtonCancel;
        private Label jLabel1;
        private Label jLabel2;
        private Label jLabel3;

        private System.ComponentModel.IContainer components = null;

        // Methods
        public JDataClean()
        {
            this.InitializeComponent();
        }

        private void jButtonCancel_Click(object sender, EventArgs e)
        {
            base.ParentForm.Close();
        }

        #region  清理数据
        /// <summary>
        /// 清理数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClean_Click(object sender, EventArgs e)
        {
            bool flag = false;
            if (((jCheckBox1.Checked || jCheckBox2.Checked) || (jCheckBox3.Checked || jCheckBox4.Checked)) || (jCheckBox5.Checked || jCheckBox6.Checked))
            {
                flag = true;
            }
            if (!flag)
            {
                MessageBox.Show("请选择要清理的数据项.", "数据清理", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (flag && (MessageBox.Show("你确定要清理选中的项目吗? \n (注意：清理后需要重起客户端)", "数据清理", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK))
            {
                if (jCheckBox1.Checked)
                {
                    CleanStockInfo();
                    CleanStockFinanceInfo();
                }
                if (jCheckBox3.Checked)
                {
                    CleanStockBounds();
                }
                if (jCheckBox4.Checked)
                {
                    CleanDayKLine();
                    CleanMinuteKLine();
                }
                if (jCheckBox5.Checked)
                {
                    CleanF10();
                }
                if (jCheckBox6.Checked)
                {
                    CleanUserStockGroup();
                }
                MessageBox.Show("清除成功", "数据清理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                System.Diagnostics.Process.Start(Application.ExecutablePath);
                Environment.Exit(0);
            }
        }
        #endregion

        #region  系统恢复
        /// <summary>
        /// 系统恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("你确定要恢复到系统刚安装状态吗? 这样会丢失个性化信息.  \n (注意：清理后需要重起客户端)", "数据清理", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                CleanStockInfo();
                CleanStockFinanceInfo();
                CleanStockBounds();
                CleanDayKLine();
                CleanMinuteKLine();
                CleanPlate();
                CleanFloatShare();
                CleanF10();
                ClearBRITEZAConfig();
                MessageBox.Show("系统恢复成功", "数据清理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                System.Diagnostics.Process.Start(Application.ExecutablePath);
                Environment.Exit(0);
            }
        }
        #endregion

        #region  清除自定义
        /// <summary>
        /// 清除自定义
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCleanDefine_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("你确定要清除所有自定义数据吗?   \n (注意：清理后需要重起客户端)", "数据清理", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                string UserStrockGroupPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserStockGroup.xml");
                if (System.IO.File.Exists(UserStrockGroupPath))
                {
                    System.IO.File.Delete(UserStrockGroupPath);
                }
                string ScopesPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scopes.xml");
                if (System.IO.File.Exists(ScopesPath))
                {
                    System.IO.File.Delete(ScopesPath);
                }
                MessageBox.Show("清除自定义数据成功", "数据清理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                System.Diagnostics.Process.Start(Application.ExecutablePath);
                Environment.Exit(0);
            }
        }
        #endregion

        #region  清理基本资料
        private void CleanStockInfo()
        {
            byte[] Exchanges = Data.Const.Exchanges;
            for (int i = 0; i < Exchanges.Length; i++)
            {
                byte ex = (byte)Exchanges[i];
                var path = String.Format("{0}\\{1}\\{2}", "Data", ex, "StaticInfo.db");
                path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                Data.LocalDA.ClearDB(path);
            }
        }
        #endregion

        #region  清理财务信息
        private void CleanStockFinanceInfo()
        {
            byte[] Exchanges = Data.Const.Exchanges;
            for (int i = 0; i < Exchanges.Length; i++)
            {
                byte ex = (byte)Exchanges[i];
                var path = String.Format("{0}\\{1}\\{2}", "Data", ex, "FinanceInfo.db");
                path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                Data.LocalDA.ClearDB(path);
            }
        }
        #endregion

        #region  清理股本变迁资料
        private void CleanStockBounds()
        {
            byte[] Exchanges = Data.Const.Exchanges;
            for (int i = 0; i < Exchanges.Length; i++)
            {
                byte ex = (byte)Exchanges[i];
                var path = String.Format("{0}\\{1}\\{2}", "Data", ex, "StockBonus.db");
                path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                Data.LocalDA.ClearDB(path);
            }
        }
        #endregion

        #region  清除配置(恢复到系统刚安装状态用)
        /// <summary>
        /// 清除配置
        /// </summary>
        private void ClearBRITEZAConfig()
        {
            string DataPath = "BRITEZA.config";
            DataPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataPath);
            if (System.IO.File.Exists(DataPath))
            {

                Common.Config.Remove("XTrend");
                Common.Config.Remove("CustomManage");
                Common.Config.Remove("DataManage");
                Common.Config.Save();
            }
        }
        #endregion

        #region  清理流通股本信息
        /// <summary>
        /// 清理流通股本
        /// </summary>
        private void CleanFloatShare()
        {
            var path = String.Format("{0}\\{1}", "Data", "FloatShare.db");
            path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            Data.LocalDA.ClearDB(path);
        }
        #endregion

        #region  清理板块信息
        /// <summary>
        /// 清理板块信息
        /// </summary>
        private void CleanPlate()
        {
            var path = String.Format("{0}\\{1}", "Data", "PlateGroupItem.db");
            path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            Data.LocalDA.ClearDB(path);


            path = String.Format("{0}\\{1}", "Data", "PlateGroup.db");
            path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            Data.LocalDA.ClearDB(path);
        }
        #endregion

        #region  清理日线数据
        /// <summary>
        /// 清理日线数据
        /// </summary>
        private void CleanDayKLine()
        {
            byte[] Exchanges = Data.Const.Exchanges;
            for (int i = 0; i < Exchanges.Length; i++)
            {
                byte item = Exchanges[i];
                var path = String.Format("{0}\\{1}", "Data", item);
                path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                if (System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.Delete(path, true);
                }
            }
            Common.CustomConfig.DownLoadKlineFinishFlag = "0";
            Common.CustomConfig.DownLoadKlineDateTime = 0;
            Common.CustomConfig.DownLoadKlineAterFlag = 0;
            Common.Config.Save();
        }
        #endregion

        #region  清理分钟线数据
        /// <summary>
        /// 清理分钟线数据
        /// </summary>
        private void CleanMinuteKLine()
        {
            byte[] Exchanges = Data.Const.Exchanges;
            for (int i = 0; i < Exchanges.Length; i++)
            {
                byte item = Exchanges[i];
                var path = String.Format("{0}\\{1}", "Data", item);
                path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                if (System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.Delete(path, true);
                }
            }
            Common.CustomConfig.DownLoadKlineFinishFlag = "0";
            Common.CustomConfig.DownLoadKlineDateTime = 0;
            Common.CustomConfig.DownLoadKlineAterFlag = 0;
            Common.Config.Save();
        }
        #endregion

        #region  清理F10资料
        /// <summary>
        /// 清理F10资料
        /// </summary>
        private void CleanF10()
        {
            var path = String.Format("{0}\\{1}", "Data", "F10");
            path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            if (System.IO.Directory.Exists(path))
            {
                System.IO.Directory.Delete(path, true);
            }
        }
        #endregion

        #region  自选股分类数据
        /// <summary>
        /// 自选股分 类数据
        /// </summary>
        private void CleanUserStockGroup()
        {
            var path = "UserStockGroup.xml";
            path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
        }
        #endregion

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
            this.jCheckBox1 = new CheckBox();
            this.jCheckBox2 = new CheckBox();
            this.jCheckBox3 = new CheckBox();
            this.jCheckBox4 = new CheckBox();
            this.jCheckBox5 = new CheckBox();
            this.jCheckBox6 = new CheckBox();
            this.btnClean = new Button();
            this.btnRestore = new Button();
            this.btnCleanDefine = new Button();
            this.jPanel1 = new Panel();
            this.jPanel2 = new Panel();
            this.jLabel3 = new Label();
            this.jLabel2 = new Label();
            this.jLabel1 = new Label();
            this.jButtonCancel = new Button();
            this.jPanel1.SuspendLayout();
            this.jPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // jCheckBox1
            // 
            this.jCheckBox1.AutoSize = true;
            this.jCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox1.Checked = true;
            this.jCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jCheckBox1.Location = new System.Drawing.Point(12, 7);
            this.jCheckBox1.Name = "jCheckBox1";
            this.jCheckBox1.Size = new System.Drawing.Size(396, 16);
            this.jCheckBox1.TabIndex = 0;
            this.jCheckBox1.Text = "股票信息重新初始化（删除上次初始化数据, 程序将重新取码表信息）";
            this.jCheckBox1.UseVisualStyleBackColor = true;
            // 
            // jCheckBox2
            // 
            this.jCheckBox2.AutoSize = true;
            this.jCheckBox2.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox2.Checked = true;
            this.jCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jCheckBox2.Location = new System.Drawing.Point(12, 30);
            this.jCheckBox2.Name = "jCheckBox2";
            this.jCheckBox2.Size = new System.Drawing.Size(336, 16);
            this.jCheckBox2.TabIndex = 1;
            this.jCheckBox2.Text = "清除画线和分析图缓存数据（进分析图如果出错推荐删除）";
            this.jCheckBox2.UseVisualStyleBackColor = true;
            // 
            // jCheckBox3
            // 
            this.jCheckBox3.AutoSize = true;
            this.jCheckBox3.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox3.Checked = true;
            this.jCheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jCheckBox3.Location = new System.Drawing.Point(12, 54);
            this.jCheckBox3.Name = "jCheckBox3";
            this.jCheckBox3.Size = new System.Drawing.Size(372, 16);
            this.jCheckBox3.TabIndex = 1;
            this.jCheckBox3.Text = "清除基本资料, 股本变迁文件等（股本和权息资料紊乱，请清除）";
            this.jCheckBox3.UseVisualStyleBackColor = true;
            // 
            // jCheckBox4
            // 
            this.jCheckBox4.AutoSize = true;
            this.jCheckBox4.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox4.Location = new System.Drawing.Point(12, 79);
            this.jCheckBox4.Name = "jCheckBox4";
            this.jCheckBox4.Size = new System.Drawing.Size(216, 16);
            this.jCheckBox4.TabIndex = 1;
            this.jCheckBox4.Text = "清除下载的盘后日线数据（Vipdoc）";
            this.jCheckBox4.UseVisualStyleBackColor = true;
            // 
            // jCheckBox5
            // 
            this.jCheckBox5.AutoSize = true;
            this.jCheckBox5.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox5.Checked = true;
            this.jCheckBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jCheckBox5.Location = new System.Drawing.Point(12, 105);
            this.jCheckBox5.Name = "jCheckBox5";
            this.jCheckBox5.Size = new System.Drawing.Size(168, 16);
            this.jCheckBox5.TabIndex = 1;
            this.jCheckBox5.Text = "清除缓存远程个股资料数据";
            this.jCheckBox5.UseVisualStyleBackColor = true;
            // 
            // jCheckBox6
            // 
            this.jCheckBox6.AutoSize = true;
            this.jCheckBox6.BackColor = System.Drawing.Color.Transparent;
            this.jCheckBox6.Location = new System.Drawing.Point(12, 128);
            this.jCheckBox6.Name = "jCheckBox6";
            this.jCheckBox6.Size = new System.Drawing.Size(168, 16);
            this.jCheckBox6.TabIndex = 1;
            this.jCheckBox6.Text = "清除自选股自定义板块数据";
            this.jCheckBox6.UseVisualStyleBackColor = true;
            // 
            // btnClean
            // 
            this.btnClean.BackColor = System.Drawing.Color.Transparent;
            this.btnClean.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClean.Location = new Point(21, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new Size(100, 23);
            this.btnClean.TabIndex = 2;
            this.btnClean.Text = "清理选中栏目";
            this.btnClean.UseVisualStyleBackColor = false;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.BackColor = System.Drawing.Color.Transparent;
            this.btnRestore.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnRestore.Location = new Point(21, 46);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(100, 23);
            this.btnRestore.TabIndex = 2;
            this.btnRestore.Text = "系统恢复";
            this.btnRestore.UseVisualStyleBackColor = false;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnCleanDefine
            // 
            this.btnCleanDefine.BackColor = System.Drawing.Color.Transparent;
            this.btnCleanDefine.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCleanDefine.Location = new Point(21, 84);
            this.btnCleanDefine.Name = "btnCleanDefine";
            this.btnCleanDefine.Size = new Size(100, 23);
            this.btnCleanDefine.TabIndex = 2;
            this.btnCleanDefine.Text = "清除自定义";
            this.btnCleanDefine.UseVisualStyleBackColor = false;
            this.btnCleanDefine.Click += new System.EventHandler(this.btnCleanDefine_Click);
            // 
            // jPanel1
            // 
            this.jPanel1.BackColor = System.Drawing.Color.Transparent;
            this.jPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.jPanel1.BorderStyle = BorderStyle.Fixed3D;
            this.jPanel1.Controls.Add(this.jCheckBox1);
            this.jPanel1.Controls.Add(this.jCheckBox2);
            this.jPanel1.Controls.Add(this.jCheckBox3);
            this.jPanel1.Controls.Add(this.jCheckBox4);
            this.jPanel1.Controls.Add(this.jCheckBox6);
            this.jPanel1.Controls.Add(this.jCheckBox5);
            this.jPanel1.Location = new Point(3, 6);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new Size(482, 164);
            this.jPanel1.TabIndex = 3;
            // 
            // jPanel2
            // 
            this.jPanel2.BackColor = System.Drawing.Color.Transparent;
            this.jPanel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.jPanel2.BorderStyle = BorderStyle.Fixed3D;
            this.jPanel2.Controls.Add(this.jLabel3);
            this.jPanel2.Controls.Add(this.jLabel2);
            this.jPanel2.Controls.Add(this.jLabel1);
            this.jPanel2.Controls.Add(this.jButtonCancel);
            this.jPanel2.Controls.Add(this.btnClean);
            this.jPanel2.Controls.Add(this.btnRestore);
            this.jPanel2.Controls.Add(this.btnCleanDefine);
            this.jPanel2.Location = new Point(3, 176);
            this.jPanel2.Name = "jPanel2";
            this.jPanel2.Size = new Size(482, 128);
            this.jPanel2.TabIndex = 4;
            // 
            // jLabel3
            // 
            this.jLabel3.BackColor = System.Drawing.Color.Transparent;
            this.jLabel3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.jLabel3.Location = new Point(141, 84);
            this.jLabel3.Name = "jLabel3";
            this.jLabel3.Size = new Size(207, 23);
            this.jLabel3.TabIndex = 6;
            this.jLabel3.Text = "清除所有自定义公式及自选股等板块";
            this.jLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jLabel2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.jLabel2.Location = new Point(139, 52);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new Size(341, 12);
            this.jLabel2.TabIndex = 5;
            this.jLabel2.Text = "恢复到系统刚安装状态下, 不会清除自选股等板块及自定义公式";
            this.jLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jLabel1
            // 
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.jLabel1.Location = new Point(254, 14);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new Size(144, 20);
            this.jLabel1.TabIndex = 4;
            this.jLabel1.Text = "清理后请重新进入客户端";
            this.jLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jButtonCancel
            // 
            this.jButtonCancel.BackColor = System.Drawing.Color.Transparent;
            this.jButtonCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.jButtonCancel.Location = new Point(139, 11);
            this.jButtonCancel.Name = "jButtonCancel";
            this.jButtonCancel.Size = new Size(100, 23);
            this.jButtonCancel.TabIndex = 3;
            this.jButtonCancel.Text = "取消";
            this.jButtonCancel.UseVisualStyleBackColor = false;
            this.jButtonCancel.Click += new System.EventHandler(this.jButtonCancel_Click);
            // 
            // JDataClean
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.jPanel2);
            this.Controls.Add(this.jPanel1);
            this.Name = "JDataClean";
            this.Size = new System.Drawing.Size(500, 307);
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.jPanel2.ResumeLayout(false);
            this.jPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
