using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.GDI
{
    partial class FrmUserDefinedStockGroup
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
            BRITEZA.XTrend.Data.UserDefinedStockGroup userDefinedStockGroup1 = new BRITEZA.XTrend.Data.UserDefinedStockGroup();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnAddStockGroup = new System.Windows.Forms.Button();
            this.btnDeleteStockGroup = new System.Windows.Forms.Button();
            this.userStockGroup1 = new BRITEZA.XTrend.GDI.UserStockGroup();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.lbStockGroupName = new System.Windows.Forms.Label();
            this.desSecurityIDsList = new BRITEZA.XTrend.GDI.UserSecurityIDsList();
            this.sourceSecurityIDsList = new BRITEZA.XTrend.GDI.JSecurityIDsList();
            this.jStockGroup1 = new BRITEZA.XTrend.GDI.JStockGroup();
            this.jGroupBox1 = new System.Windows.Forms.GroupBox();
            this.jGroupBox2 = new System.Windows.Forms.GroupBox();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.jGroupBox1.SuspendLayout();
            this.jGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Location = new System.Drawing.Point(623, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.Location = new System.Drawing.Point(277, 131);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(43, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "< <";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.Location = new System.Drawing.Point(110, 285);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(71, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear.Location = new System.Drawing.Point(183, 285);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(74, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAddStockGroup
            // 
            this.btnAddStockGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnAddStockGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddStockGroup.Location = new System.Drawing.Point(3, 259);
            this.btnAddStockGroup.Name = "btnAddStockGroup";
            this.btnAddStockGroup.Size = new System.Drawing.Size(105, 23);
            this.btnAddStockGroup.TabIndex = 7;
            this.btnAddStockGroup.Text = "新建板块";
            this.btnAddStockGroup.UseVisualStyleBackColor = false;
            this.btnAddStockGroup.Click += new System.EventHandler(this.btnAddStockGroup_Click);
            // 
            // btnDeleteStockGroup
            // 
            this.btnDeleteStockGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteStockGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteStockGroup.Location = new System.Drawing.Point(3, 285);
            this.btnDeleteStockGroup.Name = "btnDeleteStockGroup";
            this.btnDeleteStockGroup.Size = new System.Drawing.Size(105, 23);
            this.btnDeleteStockGroup.TabIndex = 7;
            this.btnDeleteStockGroup.Text = "删除板块";
            this.btnDeleteStockGroup.UseVisualStyleBackColor = false;
            this.btnDeleteStockGroup.Click += new System.EventHandler(this.btnDeleteStockGroup_Click);
            // 
            // userStockGroup1
            // 
            this.userStockGroup1.AllowDrop = true;
            this.userStockGroup1.BackColor = System.Drawing.Color.Transparent;
            this.userStockGroup1.Location = new System.Drawing.Point(3, 20);
            this.userStockGroup1.Name = "userStockGroup1";
            this.userStockGroup1.Size = new System.Drawing.Size(105, 236);
            this.userStockGroup1.TabIndex = 0;
            this.userStockGroup1.UStockGroup = userDefinedStockGroup1;
            this.userStockGroup1.UserStockGroupItemChanged += new System.EventHandler<BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Data.UserDefinedStockGroupItem>>(this.userStockGroup1_UserStockGroupItemChanged);
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Location = new System.Drawing.Point(114, 264);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(53, 12);
            this.jLabel1.TabIndex = 8;
            this.jLabel1.Text = "板块名：";
            // 
            // lbStockGroupName
            // 
            this.lbStockGroupName.AutoSize = true;
            this.lbStockGroupName.BackColor = System.Drawing.Color.Transparent;
            this.lbStockGroupName.Location = new System.Drawing.Point(173, 264);
            this.lbStockGroupName.Name = "lbStockGroupName";
            this.lbStockGroupName.Size = new System.Drawing.Size(0, 12);
            this.lbStockGroupName.TabIndex = 9;
            // 
            // desSecurityIDsList
            // 
            this.desSecurityIDsList.BackColor = System.Drawing.Color.Transparent;
            this.desSecurityIDsList.Location = new System.Drawing.Point(109, 20);
            this.desSecurityIDsList.MultibleSelect = true;
            this.desSecurityIDsList.Name = "desSecurityIDsList";
            this.desSecurityIDsList.Size = new System.Drawing.Size(148, 236);
            this.desSecurityIDsList.TabIndex = 10;
            this.desSecurityIDsList.ItemDoubleClick += new System.EventHandler(this.desSecurityIDsList_ItemDoubleClick);
            // 
            // sourceSecurityIDsList
            // 
            this.sourceSecurityIDsList.BackColor = System.Drawing.Color.Transparent;
            this.sourceSecurityIDsList.Location = new System.Drawing.Point(6, 20);
            this.sourceSecurityIDsList.Name = "sourceSecurityIDsList";
            this.sourceSecurityIDsList.Size = new System.Drawing.Size(195, 236);
            this.sourceSecurityIDsList.TabIndex = 4;
            this.sourceSecurityIDsList.ItemDoubleClick += new System.EventHandler(this.sourceSecurityIDsList_ItemDoubleClick);
            // 
            // jStockGroup1
            // 
            this.jStockGroup1.BackColor = System.Drawing.Color.Transparent;
            this.jStockGroup1.Location = new System.Drawing.Point(204, 20);
            this.jStockGroup1.Name = "jStockGroup1";
            this.jStockGroup1.Size = new System.Drawing.Size(168, 236);
            this.jStockGroup1.TabIndex = 3;
            this.jStockGroup1.StockGroupChanged += new System.EventHandler<BRITEZA.XTrend.Data.JEventArgs<BRITEZA.XTrend.Data.StockGroupItem>>(this.jStockGroup1_StockGroupChanged);
            // 
            // jGroupBox1
            // 
            this.jGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.jGroupBox1.Controls.Add(this.btnAddStockGroup);
            this.jGroupBox1.Controls.Add(this.lbStockGroupName);
            this.jGroupBox1.Controls.Add(this.desSecurityIDsList);
            this.jGroupBox1.Controls.Add(this.userStockGroup1);
            this.jGroupBox1.Controls.Add(this.jLabel1);
            this.jGroupBox1.Controls.Add(this.btnDeleteStockGroup);
            this.jGroupBox1.Controls.Add(this.btnDelete);
            this.jGroupBox1.Controls.Add(this.btnClear);
            this.jGroupBox1.Location = new System.Drawing.Point(8, 5);
            this.jGroupBox1.Name = "jGroupBox1";
            this.jGroupBox1.Size = new System.Drawing.Size(263, 311);
            this.jGroupBox1.TabIndex = 11;
            this.jGroupBox1.TabStop = false;
            this.jGroupBox1.Text = "自定义板块";
            // 
            // jGroupBox2
            // 
            this.jGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.jGroupBox2.Controls.Add(this.sourceSecurityIDsList);
            this.jGroupBox2.Controls.Add(this.jStockGroup1);
            this.jGroupBox2.Location = new System.Drawing.Point(326, 5);
            this.jGroupBox2.Name = "jGroupBox2";
            this.jGroupBox2.Size = new System.Drawing.Size(378, 265);
            this.jGroupBox2.TabIndex = 12;
            this.jGroupBox2.TabStop = false;
            this.jGroupBox2.Text = "系统板块";
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jLabel2.Location = new System.Drawing.Point(330, 273);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(233, 12);
            this.jLabel2.TabIndex = 13;
            this.jLabel2.Text = "可以使用键盘精灵将股票添加到自定义板块";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Location = new System.Drawing.Point(542, 290);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmUserDefinedStockGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 321);
            this.Controls.Add(this.jLabel2);
            this.Controls.Add(this.jGroupBox2);
            this.Controls.Add(this.jGroupBox1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Icon = global::BRITEZA.XTrend.GDI.Properties.Resources.SHico;
            this.Name = "FrmUserDefinedStockGroup";
            this.Text = "自定义板块设置";
            this.jGroupBox1.ResumeLayout(false);
            this.jGroupBox1.PerformLayout();
            this.jGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private UserStockGroup userStockGroup1;
        private System.Windows.Forms.Button btnAdd;
        private JSecurityIDsList sourceSecurityIDsList;
        private JStockGroup jStockGroup1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDeleteStockGroup;
        private System.Windows.Forms.Button btnAddStockGroup;
        private System.Windows.Forms.Label lbStockGroupName;
        private System.Windows.Forms.Label jLabel1;
        private UserSecurityIDsList desSecurityIDsList;
        private System.Windows.Forms.GroupBox jGroupBox1;
        private System.Windows.Forms.GroupBox jGroupBox2;
        private System.Windows.Forms.Label jLabel2;
        private System.Windows.Forms.Button btnOK;
    }
}
