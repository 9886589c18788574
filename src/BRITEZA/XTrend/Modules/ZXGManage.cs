/*
 * Dialog for managing a user's watch list stored on the server. The host sets UserID and
 * RemotingService, then calls AddExsitStock with the current rows; each item carries its row ID as
 * a Guid. Add, delete and clear each call the server first. Reload then fetches the user's whole
 * list again and sets changed. Closing with the close button returns OK if changed was set and
 * Cancel otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 自选股管理：列出用户服务器上的自选股（AddExsitStock 给出），可按代码添加、删除选中的、清空；
    /// 每次修改即时写到服务器（RemotingService 的自选股接口）。有修改时关闭对话框返回 OK。
    /// </summary>
    public class ZXGManage : FrmDialog
    {
        private System.Windows.Forms.ListView lvStocks;
        private System.Windows.Forms.ColumnHeader chCode;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chDate;
        private System.Windows.Forms.Label lblCode;
        private StockCodesListView stockCodes;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;

        private string userID = string.Empty;
        private RemotingService remoting = null;
        /// <summary>
        /// Set only in Reload. That runs after every add the server accepts and after every delete
        /// or clear call.
        /// </summary>
        private bool changed = false;

        public ZXGManage()
        {
            InitializeComponent();
            this.Icon = Custom.GetFormIcon();
        }

        public string UserID
        {
            set { userID = value ?? string.Empty; }
        }

        public RemotingService RemotingService
        {
            set { remoting = value; }
        }

        /// <summary>
        /// 列出已有的自选股（列：ID、股票代码、股票名称、交易所、选入价格、选入日期……）
        /// </summary>
        public void AddExsitStock(DataTable stocks)
        {
            // The list is cleared before the null check, so passing null leaves it empty.
            lvStocks.Items.Clear();
            if (stocks == null) return;
            foreach (DataRow row in stocks.Rows)
            {
                ListViewItem item = new ListViewItem(new string[] {
                    Convert.ToString(row["股票代码"]), Convert.ToString(row["股票名称"]),
                    row["选入日期"] == DBNull.Value ? string.Empty : Convert.ToDateTime(row["选入日期"]).ToString("yyyy-MM-dd") });
                // The Guid is parsed from the ID's string form, and a value that is not in GUID
                // format throws here. Delete and clear cast the Tag back to Guid.
                item.Tag = new Guid(Convert.ToString(row["ID"]));
                lvStocks.Items.Add(item);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The code input is set up by Init and then InitIndex. InitIndex is run again after
            // each accepted add.
            stockCodes.Init();
            stockCodes.InitIndex();
        }

        private void Reload()
        {
            // Instead of patching local items, the whole list is fetched again from the server, so
            // it always shows the server's state. This needs remoting and userID to be set.
            AddExsitStock(remoting.GetSchemaSelector().GetStockPoolByUser(userID));
            changed = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string code = stockCodes.SecurityID;
            if (!Custom.IsValidSecurityId(code))
            {
                MessageBox.Show("股票代码不合法。", this.Text);
                return;
            }
            // A false result is reported as the stock already being in the list, and nothing else
            // changes.
            if (!remoting.GetSchemaSelector().InsertStockPoolByUser(string.Empty, userID, code, stockCodes.StockName, stockCodes.Exchange))
            {
                MessageBox.Show("此股票已经加入我的自选股！", this.Text);
                return;
            }
            stockCodes.InitIndex();
            Reload();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvStocks.SelectedItems.Count == 0) return;
            List<Guid> ids = new List<Guid>();
            foreach (ListViewItem item in lvStocks.SelectedItems)
            {
                // Each selected item's Tag holds the Guid stored by AddExsitStock, and all of them
                // are sent in one delete call.
                ids.Add((Guid)item.Tag);
            }
            remoting.GetSchemaSelector().DeleteAllStockPoolByUser(ids);
            Reload();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (lvStocks.Items.Count == 0) return;
            // Clearing removes every listed row on the server, so it asks for confirmation first;
            // any answer other than OK stops here.
            if (MessageBox.Show("确认清空我的自选股？", this.Text, MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            List<Guid> ids = new List<Guid>();
            foreach (ListViewItem item in lvStocks.Items)
            {
                ids.Add((Guid)item.Tag);
            }
            remoting.GetSchemaSelector().DeleteAllStockPoolByUser(ids);
            Reload();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // This reports whether anything was changed on the server, not whether the list
            // differs from when the dialog opened.
            this.DialogResult = changed ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lvStocks = new System.Windows.Forms.ListView();
            this.chCode = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.lblCode = new System.Windows.Forms.Label();
            this.stockCodes = new BRITEZA.XTrend.Modules.StockCodesListView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvStocks
            // 
            this.lvStocks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chCode, this.chName, this.chDate });
            this.lvStocks.FullRowSelect = true;
            this.lvStocks.HideSelection = false;
            this.lvStocks.Location = new System.Drawing.Point(8, 8);
            this.lvStocks.Name = "lvStocks";
            this.lvStocks.Size = new System.Drawing.Size(300, 260);
            this.lvStocks.TabIndex = 0;
            this.lvStocks.View = System.Windows.Forms.View.Details;
            this.chCode.Text = "代码";
            this.chCode.Width = 70;
            this.chName.Text = "名称";
            this.chName.Width = 110;
            this.chDate.Text = "选入日期";
            this.chDate.Width = 100;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(8, 280);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(65, 12);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "股票代码：";
            // 
            // stockCodes
            // 
            this.stockCodes.Location = new System.Drawing.Point(74, 276);
            this.stockCodes.Name = "stockCodes";
            this.stockCodes.Size = new System.Drawing.Size(150, 20);
            this.stockCodes.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(233, 274);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(316, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(316, 37);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(316, 274);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ZXGManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 306);
            this.Controls.Add(this.lvStocks);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.stockCodes);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZXGManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自选股管理";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
