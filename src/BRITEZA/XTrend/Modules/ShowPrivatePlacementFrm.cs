/*
 * Shows a fixed-size dialog with a read-only grid of stocks tied to one holder, either current
 * holdings or historical entries. A caller builds the form, then calls one of the two Init
 * methods. Each Init method sets the title, builds a fresh DataTable with its own columns, adds
 * one row per list item and binds the table to the grid. A later Init call replaces the whole
 * table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules {
    public class ShowPrivatePlacementFrm :FrmBRITEZA {
        private JDataGridView jDataGridView;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The icon is set after InitializeComponent, so it overrides anything the designer code
        /// would set.
        /// </summary>
        public ShowPrivatePlacementFrm() {
            InitializeComponent();
            this.Icon = Custom.GetFormIcon();
        }

        public void InitHolderStocks(string holderName, List<StockInfo> stocks) {
            this.Text = string.Format("{0}——{1}——{2}", "私募股东", holderName, "持有股票");
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "股票代码";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "股票名称";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = typeof(Int32);
            dc.ColumnName = "持股数量（股）";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = typeof(Single);
            dc.ColumnName = "持股比例（%）";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = typeof(Int32);
            dc.ColumnName = "金额（万元）";
            dt.Columns.Add(dc);
            // A null or empty list still binds a table, which shows only the column headers.
            if (stocks != null && stocks.Count > 0) {
                DataRow dr;
                foreach (StockInfo item in stocks) {
                    dr = dt.NewRow();
                    dr[0] = item.Code;
                    dr[1] = item.Name;
                    dr[2] = item.Amount;
                    dr[3] = item.Rate;
                    // Convert.ToInt32 rounds to nearest with ties to even, so 125000 becomes 12.5
                    // and then 12, while 135000 becomes 13.5 and then 14.
                    dr[4] = Convert.ToInt32(item.Money / 10000f);
                    dt.Rows.Add(dr);
                }
            }
            jDataGridView.DataSource = dt;
        }

        public void InitHistoryStocks(string holderName, List<HistoryHolderStock> stocks) {
            this.Text = string.Format("{0}——{1}——{2}", "私募股东", holderName, "历史信息");
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "报告日期";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "股票代码";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "股票名称";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = typeof(Int32);
            dc.ColumnName = "所在股十大流通股东排名";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = typeof(Single);
            dc.ColumnName = "持股数量（股）";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = typeof(Single);
            dc.ColumnName = "持股比例（%）";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "股票类型";
            dt.Columns.Add(dc);
            if (stocks != null && stocks.Count > 0) {
                DataRow dr;
                foreach (HistoryHolderStock item in stocks) {
                    dr = dt.NewRow();
                    dr[0] = item.Date;
                    // For a numeric id, the custom format pads to six digits, so 600 shows as
                    // 000600.
                    dr[1] = string.Format("{0:000000}", item.SecurityId);
                    dr[2] = item.SecurityName;
                    dr[3] = item.OrderId;
                    dr[4] = item.Amount;
                    dr[5] = item.Rate;
                    // Any Exchange value other than 1 or 0 leaves this cell null, and the grid
                    // shows the row template's "--" NullValue.
                    if (item.Exchange == 1) {
                        dr[6] = "A股流通股";
                    } else if (item.Exchange == 0) {
                        dr[6] = "B股流通股";
                    }
                    dt.Rows.Add(dr);
                }
            }

            // The date column has no DataType, so it holds strings and the descending sort follows
            // text order rather than date order.
            jDataGridView.DataSource = new DataView(dt, string.Empty, "报告日期 DESC", DataViewRowState.CurrentRows);
            // This replaces the designer's Fill mode, so columns size to their content instead of
            // splitting the fixed form width.
            jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Min and max sizes are equal and the maximize box is off, so the dialog cannot be
        /// resized.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jDataGridView = new JDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            this.jDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 0);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView.MultiSelect = false;
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(762, 466);
            this.jDataGridView.TabIndex = 0;
            // 
            // ShowPrivatePlacementFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(762, 466);
            this.Controls.Add(this.jDataGridView);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(770, 500);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(770, 500);
            this.Name = "ShowPrivatePlacementFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ShowPrivatePlacementFrm";
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
