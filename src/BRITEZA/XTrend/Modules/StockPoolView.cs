/*
 * A dialog listing stock-pool entries in a grid, fed through the shared Custom.StockPoolData and
 * Custom.StockPoolData2. When InitView targets this view, it shows cached data and then requests
 * today's pool. Each 51 response for exchange 0 seeds or extends the first pool, and each 52
 * response replaces the second pool and forces a rebind. LoadForm merges both pools into one
 * table, newest first, and rebinds only when needed. A 3-second timer clears the first pool during
 * a morning window, and double-clicking a row sets the current security and jumps to FN.Real.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// StockPool窗口
    /// </summary>
    [SmartPart()]
    public class StockPoolView : FrmDialog
    {
        /// <summary>
        /// Row total of the last table LoadForm built; the timer resets it to 0 when it clears the
        /// first pool.
        /// </summary>
        private int count = 0;//数据的长度

        private int reqtime = 0;

        /// <summary>
        /// Set by the 52 response and cleared once LoadForm rebinds, so a replaced second pool is
        /// shown even if the row total is unchanged.
        /// </summary>
        private bool rebind = false;//第二数据源已整体替换

        DataGridView dgvStockPool;
        private Timer timer1;

        private TechAnalysisController techAnalysisController = null;
        private IQuickWin quickWin = null;
        private LinkController linkController = null;
        private OperController operController = null;


        [CreateNew]
        public TechAnalysisController TechAnalysisController
        {
            set { techAnalysisController = value; }
        }

        /// <summary>
        /// 实时行情
        /// </summary>
        [ServiceDependency]
        public IQuickWin QWService
        {
            set { quickWin = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        [CreateNew]
        public OperController OperController
        {
            set { operController = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public StockPoolView()
        {
            InitializeComponent();

            this.Icon = Custom.GetFormIcon();
        }
        #region 处理消息接收和发送

        [RENRILIN.MVC.EventBroker.EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Only the targeted view reacts. It calls OnRequest directly with itself as the
            // payload, so the Equals check there passes.
            if (e.Data.Affect(this))
            {
                LoadForm();
                reqtime = 0;
                OnRequest(null, new JEventArgs<object>(this));
            }
        }

        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // 当日的股票池（同 AppController.Requeststockpool），应答由 OnStockPoolRespanse 收下
            if (this.Equals(e.Data)) quickWin.Request50051(0, "000000", 91500, -1);
        }
        [RENRILIN.MVC.EventBroker.EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_51_RESPONSE")]
        public void OnStockPoolRespanse(object sender, ResponseEventArgs<StockPool2> e)
        {
            // Responses arriving while the form is disabled, or for any exchange other than 0, are
            // ignored.
            if (!this.Enabled || e.Data.SecurityExchange != 0)
                return;
            try
            {
                // The first response with data seeds the shared pool as a whole; later ones go
                // through AppendData, which adds only items not already present.
                if (Custom.StockPoolData.Items == null || Custom.StockPoolData.Count == 0)
                {
                    Custom.StockPoolData = e.Data;
                }
                else { AppendData(e.Data.Items); }

                LoadForm();
            }
            catch (Exception)
            {
            }
        }
        [RENRILIN.MVC.EventBroker.EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_52_RESPONSE")]
        public void OnStockPoolRespanse2(object sender, ResponseEventArgs<StockPool2> e)
        {
            if (!this.Enabled || e.Data.SecurityExchange != 0)
                return;
            try
            {
                // The second pool is always replaced, never merged.
                Custom.StockPoolData2 = e.Data;
                rebind = true;
                LoadForm();
            }
            catch (Exception)
            {
            }
        }
        public void LoadForm()
        {
            // Runs when either pool has rows. The table is rebuilt from scratch on every call.
            if ((Custom.StockPoolData != null && Custom.StockPoolData.Items.Count != 0) || (Custom.StockPoolData2 != null && Custom.StockPoolData2.Items.Count != 0))
            {
                try
                {
                    DataTable stocktable = new DataTable();
                    stocktable.Columns.Add("交易所");
                    stocktable.Columns.Add("股票代码");
                    stocktable.Columns.Add("活动名称");
                    stocktable.Columns.Add("股票名称");
                    stocktable.Columns.Add("支撑区间");
                    stocktable.Columns.Add("研报评级");
                    stocktable.Columns.Add("系统信号");
                    stocktable.Columns.Add("时间");

                    foreach (StockPoolItem2 tsi in Custom.StockPoolData.Items)
                    {
                        StockPoolItem2 tempstockinfo = tsi;

                        DataRow dr = stocktable.NewRow();

                        dr["交易所"] = tempstockinfo.SecurityExchange;
                        dr["股票代码"] = tempstockinfo.securityID;
                        dr["活动名称"] = tempstockinfo.TeamName;
                        // The name comes from Custom.Data's static info. If this lookup throws,
                        // the catch below leaves the grid as it was.
                        dr["股票名称"] = Custom.Data[tempstockinfo.SecurityExchange].StaticInfoList[tempstockinfo.securityID].Symbol;
                        dr["支撑区间"] = tempstockinfo.TeamName;
                        dr["研报评级"] = tempstockinfo.operlevel;
                        dr["系统信号"] = tempstockinfo.flag;
                        dr["时间"] = Functions.ConvertTime(tempstockinfo.TradeTime);

                        stocktable.Rows.Add(dr);
                    }
                    foreach (StockPoolItem2 tsi in Custom.StockPoolData2.Items)
                    {
                        StockPoolItem2 tempstockinfo = tsi;

                        DataRow dr = stocktable.NewRow();
                        dr["交易所"] = tempstockinfo.SecurityExchange;
                        dr["股票代码"] = tempstockinfo.securityID;
                        dr["活动名称"] = tempstockinfo.TeamName;
                        dr["股票名称"] = Custom.Data[tempstockinfo.SecurityExchange].StaticInfoList[tempstockinfo.securityID].Symbol;
                        dr["支撑区间"] = tempstockinfo.TeamName;
                        dr["研报评级"] = tempstockinfo.operlevel;
                        dr["系统信号"] = tempstockinfo.flag;
                        dr["时间"] = Functions.ConvertTime(tempstockinfo.TradeTime);

                        stocktable.Rows.Add(dr);
                    }
                    // Example: 30 rows before and 30 now with no replacement returns early; an
                    // append of 2 new items gives 32 and rebinds.
                    count = stocktable.Rows.Count;
                    // Rebinding happens when the total row count differs from the grid's, or when
                    // the second feed has been replaced since the last rebind.
                    if (count == this.dgvStockPool.Rows.Count && !rebind) return;
                    rebind = false;

                    dgvStockPool.AutoGenerateColumns = true;
                    // Columns added by name are string columns, so this descending sort compares
                    // the text from ConvertTime.
                    dgvStockPool.DataSource = new DataView(stocktable, string.Empty, "时间 DESC", DataViewRowState.CurrentRows);
                    // Column indexes follow the Columns.Add order above, from 0 (交易所) to 7 (时间).
                    dgvStockPool.Columns[2].Width = 70;
                    dgvStockPool.Columns[3].Width = 60;
                    dgvStockPool.Columns[4].Width = 86;
                    dgvStockPool.Columns[5].Width = 60;
                    dgvStockPool.Columns[6].Width = 80;
                    dgvStockPool.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    dgvStockPool.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvStockPool.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvStockPool.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvStockPool.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvStockPool.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Of the columns configured here, only the time column gets automatic sorting.
                    dgvStockPool.Columns[7].SortMode = DataGridViewColumnSortMode.Automatic;
                    // Columns 0 and 1 stay bound but hidden; the double-click handler reads the
                    // exchange and code from them.
                    dgvStockPool.Columns[0].Visible = false;
                    dgvStockPool.Columns[1].Visible = false;
                    dgvStockPool.Columns[2].Visible = false;
                }
                catch (Exception)
                {
                }
            }
        }

        private void AppendData(List<StockPoolItem2> items)
        {
            // A null or empty batch leaves the pool unchanged.
            if (items == null || items.Count == 0) return;
            foreach (StockPoolItem2 newitem in items)
            {
                // Items match when TradeTime, exchange, security ID, Index and flag are all equal;
                // when nothing matches, Find returns the type's default, which IsEmpty detects.
                StockPoolItem2 tat = Custom.StockPoolData.Items.Find(delegate(StockPoolItem2 tsi) { return tsi.TradeTime == newitem.TradeTime && tsi.SecurityExchange == newitem.SecurityExchange && tsi.securityID == newitem.securityID && tsi.Index == newitem.Index && tsi.flag == newitem.flag; });
                if (tat.IsEmpty()) //如果是新消息否则忽略
                {
                    // Each new item goes to index 0, so within one batch later items end up above
                    // earlier ones.
                    Custom.StockPoolData.Items.Insert(0, newitem);//插入到最上端
                }
            }
        }

        private void StockPoolView_Load(object sender, EventArgs e)
        {
            Point location = new Point();
            // Puts the form at the bottom-right of the primary screen's working area, 40 pixels
            // above the bottom; if either coordinate is not positive, the default location stays.
            location.X = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
            location.Y = Screen.PrimaryScreen.WorkingArea.Height - this.Height - 40;
            if (location.X > 0 && location.Y > 0)
                this.Location = location;
        }
        #endregion

        private void dgvStockPool_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 5 (研报评级) shows "--" for 0. Non-numeric text makes Convert.ToInt32 throw,
                // and the catch leaves the value unchanged.
                if (e.ColumnIndex == 5 && Convert.ToInt32(e.Value) == 0)
                {
                    e.Value = "--";
                }
                else if (e.ColumnIndex == 3)
                {
                    // Column 3 (股票名称) is painted yellow and column 6 (系统信号) white.
                    dgvStockPool.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Yellow;
                }
                else if(e.ColumnIndex == 6)
                {
                    dgvStockPool.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.White;
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgvStockPool_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks report RowIndex -1 and are skipped here.
            if (e.RowIndex >= 0 && e.RowIndex < dgvStockPool.RowCount)
            {
                // Exchange and code come from the hidden columns 0 and 1 of the clicked row.
                byte exchange = Convert.ToByte(dgvStockPool.Rows[e.RowIndex].Cells[0].Value);
                string securityid = dgvStockPool.Rows[e.RowIndex].Cells[1].Value.ToString();
                Custom.Data.SetCurrent(exchange, securityid);
                linkController.JumpTo(FN.Real);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // While the form is hidden, neither the clearing nor the unbinding runs.
            if (!this.Visible) return;

            // While OrigTime is strictly between 91000 and 91400, each tick empties the first
            // pool. The next 51 response then takes the seeding path and replaces the pool as a
            // whole.
            if (Custom.Data.SED.MarketOverview.OrigTime > 91000 && Custom.Data.SED.MarketOverview.OrigTime < 91400)
            {
                Custom.StockPoolData.Items.Clear();
                Custom.StockPoolData.Count = 0;
                this.count = 0;
                this.dgvStockPool.DataSource = null;
            }

            // Unbinding drops the grid's row count to 0, so the next LoadForm with any rows sees a
            // mismatch and rebinds.
            if (Custom.StockPoolData.Items.Count == 0 && Custom.StockPoolData2.Items.Count == 0)
            {
                this.dgvStockPool.DataSource = null;
            }
        }

        #region Windows 窗体设计器生成的代码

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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改 
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvStockPool = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockPool)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvStockPool
            // 
            this.dgvStockPool.AllowUserToAddRows = false;
            this.dgvStockPool.AllowUserToDeleteRows = false;
            this.dgvStockPool.AllowUserToOrderColumns = true;
            this.dgvStockPool.AllowUserToResizeRows = false;
            this.dgvStockPool.BackgroundColor = System.Drawing.Color.Black;
            this.dgvStockPool.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvStockPool.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvStockPool.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStockPool.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStockPool.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStockPool.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStockPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStockPool.EnableHeadersVisualStyles = false;
            this.dgvStockPool.GridColor = System.Drawing.Color.Black;
            this.dgvStockPool.Location = new System.Drawing.Point(0, 0);
            this.dgvStockPool.MultiSelect = false;
            this.dgvStockPool.Name = "dgvStockPool";
            this.dgvStockPool.ReadOnly = true;
            this.dgvStockPool.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStockPool.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvStockPool.RowHeadersVisible = false;
            this.dgvStockPool.RowHeadersWidth = 47;
            this.dgvStockPool.RowTemplate.Height = 23;
            this.dgvStockPool.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvStockPool.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStockPool.Size = new System.Drawing.Size(340, 448);
            this.dgvStockPool.TabIndex = 1;
            this.dgvStockPool.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStockPool_CellContentDoubleClick);
            this.dgvStockPool.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvStockPool_CellFormatting);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // StockPoolView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 448);
            this.Controls.Add(this.dgvStockPool);
            this.DoubleBuffered = true;
            this.Name = "StockPoolView";
            this.Text = "信息";
            this.Load += new System.EventHandler(this.StockPoolView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockPool)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
