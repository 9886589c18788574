/*
 * Shows a dialog listing one security's bonus and dividend history in a read-only grid, with the
 * symbol and ID in the top label. The constructor builds a six-column table from stockBonus.Items,
 * formatting each value as display text, binds it to the grid and makes current the row whose
 * ex-date matches the passed item. The confirm button closes the dialog and resets the BonusIndex
 * on the shared current K data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.GDI
{
    public class FrmBonus : FrmDialog
    {
        /// <summary>
        /// 历史记录
        /// </summary>
        StockBonus stockBonus = new StockBonus();

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="stockBonus">记录</param>
        /// <param name="item"></param>
        /// <param name="staticInfo">股票信息</param>
        public FrmBonus(StockBonus stockBonus, BonusAndDividendItem item, SecurityStaticInfo staticInfo)
        {
            // InitializeComponent must run first because the grid and labels used below are
            // created there.
            InitializeComponent();
            //设置窗体图标
            this.Icon = Custom.GetFormIcon();

            this.stockBonus = stockBonus;
            // item is the record to highlight; it is matched against the listed records by ex-date
            // after binding.
            this.item = item;

            this.jLabel1.Text = staticInfo.Symbol + "[" + staticInfo.SecurityID + "]";

            DataTable data = new DataTable();
            data.Columns.Add("复权日期");
            data.Columns.Add("送股比例");
            data.Columns.Add("转送比例");
            data.Columns.Add("利润分红");
            data.Columns.Add("配股比例");
            data.Columns.Add("配股价格");

            foreach (BonusAndDividendItem bi in stockBonus.Items)
            {
                DataRow dr = data.NewRow();
                // For a numeric date such as 20080515, this custom format gives 2008-05-15; the
                // same formatting is repeated later so the strings can be compared.
                dr["复权日期"] = bi.ExDate.ToString("####-##-##");

                // A value of exactly zero is shown as a dash rather than 0, here and in the
                // columns that follow.
                if (bi.HandselRatio == 0.0f)
                    dr["送股比例"] = "-";
                else
                    dr["送股比例"] = bi.HandselRatio.ToString();

                if (bi.ConvertRatio == 0.0f)
                    dr["转送比例"] = "-";
                else
                    dr["转送比例"] = bi.ConvertRatio.ToString();

                // Bonus is multiplied by 10, so 0.25 displays as 2.5, which matches the
                // per-10-shares unit stated in the footer label.
                if (bi.Bonus == 0.0f)
                    dr["利润分红"] = "-";
                else
                    dr["利润分红"] = (bi.Bonus * 10).ToString();

                if (bi.MixRatio == 0.0f)
                    dr["配股比例"] = "-";
                else
                    dr["配股比例"] = bi.MixRatio.ToString();

                if (bi.MixPrice == 0.0f)
                    dr["配股价格"] = "-";
                else
                    dr["配股价格"] = bi.MixPrice.ToString();

                data.Rows.Add(dr);
            }

            this.gv.AutoGenerateColumns = true;

            //the whole row will be selected at one time.
            this.gv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Binding auto-generates one grid column per table column, in the order they were
            // added; the index-based width settings below depend on this and must come after it.
            this.gv.DataSource = data;

            gv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            //调节列宽
            gv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gv.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gv.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gv.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gv.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            gv.BorderStyle = BorderStyle.Fixed3D;

            gv.Show();

            //选中当前行
            foreach (DataRow dr in data.Rows)
            {
                // The first row whose formatted ex-date equals item's becomes current; if none
                // matches, the grid keeps its default selection. Table and grid row indexes line
                // up because rows were bound in order and nothing has been sorted yet.
                if (dr["复权日期"].ToString() == item.ExDate.ToString("####-##-##"))
                {
                    gv.CurrentCell = gv.Rows[data.Rows.IndexOf(dr)].Cells[0];
                    break;
                }
            }
        }
        #endregion

        JData jdata;

        BRITEZA.XTrend.Data.BonusAndDividendItem item = new  BonusAndDividendItem();

        private void jButton1_Click(object sender, EventArgs e)
        {
            // Besides closing, this sets the shared BonusIndex on the current K data to -1; that
            // reset happens only through this button.
            this.Close();
            Custom.Data.SED.CurrentKData.BonusIndex = -1;
        }

        #region 窗体设计器生成的代码

        private System.Windows.Forms.Label jLabel1;
        private System.Windows.Forms.Button jButton1;
        private System.Windows.Forms.DataGridView gv;
        private System.Windows.Forms.Label jLabel3;
        private System.Windows.Forms.Label jLabel2;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer-held components only on explicit disposal, then lets the base dialog
        /// release its own resources.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.jButton1 = new System.Windows.Forms.Button();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.gv = new System.Windows.Forms.DataGridView();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.jLabel3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.SuspendLayout();
            // 
            // jButton1
            // 
            this.jButton1.BackColor = System.Drawing.Color.Transparent;
            this.jButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButton1.Location = new System.Drawing.Point(424, 181);
            this.jButton1.Name = "jButton1";
            this.jButton1.Size = new System.Drawing.Size(75, 23);
            this.jButton1.TabIndex = 1;
            this.jButton1.Text = "确认";
            this.jButton1.UseVisualStyleBackColor = false;
            this.jButton1.Click += new System.EventHandler(this.jButton1_Click);
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Location = new System.Drawing.Point(6, 10);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(0, 12);
            this.jLabel1.TabIndex = 2;
            // 
            // gv
            // 
            this.gv.AllowUserToAddRows = false;
            this.gv.AllowUserToDeleteRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv.ColumnHeadersDefaultCellStyle = headerStyle;
            this.gv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv.Location = new System.Drawing.Point(0, 25);
            this.gv.Name = "gv";
            this.gv.ReadOnly = true;
            this.gv.RowHeadersVisible = false;
            this.gv.RowTemplate.Height = 23;
            this.gv.Size = new System.Drawing.Size(503, 150);
            this.gv.TabIndex = 3;
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jLabel2.Location = new System.Drawing.Point(6, 179);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(299, 12);
            this.jLabel2.TabIndex = 4;
            this.jLabel2.Text = "[说明]  1.送、转、配股比例以10为单位，即10送N等。";
            // 
            // jLabel3
            // 
            this.jLabel3.AutoSize = true;
            this.jLabel3.BackColor = System.Drawing.Color.Transparent;
            this.jLabel3.Location = new System.Drawing.Point(54, 194);
            this.jLabel3.Name = "jLabel3";
            this.jLabel3.Size = new System.Drawing.Size(161, 12);
            this.jLabel3.TabIndex = 5;
            this.jLabel3.Text = "2.分红、配股价格的单位为元";
            // 
            // FrmBonus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 241);
            this.Controls.Add(this.jLabel3);
            this.Controls.Add(this.jLabel2);
            this.Controls.Add(this.gv);
            this.Controls.Add(this.jLabel1);
            this.Controls.Add(this.jButton1);
            this.Name = "FrmBonus";
            this.Text = "复权记录";
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
