/*
 * Shows a grid of securities fetched remotely for the node id held in Invest, with a boolean tick
 * column added in front, and a yield comparison chart below it. Ticking a row adds its security to
 * the chart, up to five at once; graphicSDS mirrors what the chart holds. Event broker messages
 * reload the grid and build the context menu. Commands and double-clicks read the current row's id
 * (cell 1) and byte code (cell 6, swapped 1↔2), set the shared current security or add it to the
 * user's pool, and jump to another view. currentIndex is shared row state, set by row entry and
 * right-click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using static BRITEZA.XTrend.Common.Custom;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;


namespace BRITEZA.XTrend.Modules
{
    [BRITEZA.XTrend.Common.CombineInfo("投资备选库")]
    [BRITEZA.RENRILIN.MVC.SmartParts.SmartPartAttribute]
    public class InvestCombine : JobView
    {
        /// <summary>
        /// Filled by the fetch delegate in InitDataGridView and read by its binding delegate; it is
        /// the only hand-off between the two steps.
        /// </summary>
        DataTable dt;
        private TableLayoutPanel jTableLayoutPanel;
        private BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer jSplitContainer;
        private JDataGridView jDataGridView;
        private YieldBetweenIndexesAndStocks yieldBetweenIndexesAndStocks1;
        private System.ComponentModel.IContainer components = null;

        public InvestCombine()
        {
            this.InitializeComponent();
            // ModifierKeys is compared for equality, so only Alt alone with Insert triggers the
            // add; Ctrl+Alt+Insert does not.
            jDataGridView.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Insert && Control.ModifierKeys == Keys.Alt)
                {
                    this.AddInvestCombineStockToMyIvest(this,null);
                }
            };
        }
        /// <summary>
        /// -1 means no row is current; the commands do nothing in that state, and each reload
        /// resets it.
        /// </summary>
        private int currentIndex = -1;

        /// <summary>
        /// Compared by SecurityExchange plus SecurityID; the five here matches the limit enforced
        /// in jDataGridView_CellContentClick.
        /// </summary>
        private List<SecurityData> graphicSDS = new List<SecurityData>(5);
        private ViewController viewController = null;
        private OperController operController = null;
        private LinkController linkController = null;
        private ContextMenuStripController contextMenuStripController = null;

        /// <summary>
        /// Setter-only injection points filled by the container; the controller fields stay null
        /// until then.
        /// </summary>
        [BRITEZA.RENRILIN.IoC.CreateNew]
        public ViewController ViewController
        {
            set
            {
                viewController = value;
            }
        }

        [BRITEZA.RENRILIN.IoC.CreateNew]
        public OperController OperController
        {
            set
            {
                operController = value;
            }
        }

        [BRITEZA.RENRILIN.IoC.CreateNew]
        public LinkController LinkController
        {
            set
            {
                linkController = value;
            }
        }
        [BRITEZA.RENRILIN.IoC.CreateNew]
        public ContextMenuStripController ContextMenuStripController
        {
            set
            {
                contextMenuStripController = value;
            }
        }
        private string invest = string.Empty;
        [BRITEZA.XTrend.Common.TargetParameter("投资备选库 类型")]
        public string Invest
        {
            get
            {
                return invest.ToString();
            }
            // A null assignment is ignored, so Invest keeps its last non-null value, empty at
            // first.
            set
            {
                if (null != value)
                {
                    invest = value;
                }
            }
        }
        [BRITEZA.RENRILIN.MVC.EventBroker.EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/View/ItemChanged")]
        public void OnItemChanged(object sender, JEventArgs<string, string> e)
        {
            if (e.Data.Equals(typeof(InvestCombine).FullName))
            {
            }
        }

        [BRITEZA.RENRILIN.MVC.EventBroker.EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // The tracked list and the chart are cleared together before reloading, so the new
            // grid starts with no ticks and neither holds stale securities.
            if (e.Data.Affect(this))
            {
                this.graphicSDS.Clear();
                this.yieldBetweenIndexesAndStocks1.ClearStocksAndIndexes();
                this.InitDataGridView();
            }
        }

        [BRITEZA.RENRILIN.MVC.EventBroker.EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Only the message whose ID equals this type's full name builds the context menu.
            if (e.Data.ID == this.GetType().FullName)
            {
                this.ContextMenuStrip = contextMenuStripController.Create(typeof(InvestCombine).FullName);
            }
        }
        /// <summary>
        /// Runs two delegates, a fetch step and a binding step, and passes the grid as a third
        /// argument; progress is reported as step 1 of 2, then 2 of 2.
        /// </summary>
        void InitDataGridView()
        {
            Utility.ExecuteAsync(() =>
            {
                
                    // Clearing first means the binding step's null checks only ever see this
                    // load's result.
                    dt = null;
                    viewController.SetProgress(1, 2, "正在获取投资备选库数据");
                    dt = RemotingService.GetSchemaNodeAnalyse().GetSelectionResultByNodeId(invest, true);

                
            }, () =>
            {
                jDataGridView.Columns.Clear();
                currentIndex = -1;
                
                // A table that already has the tick column has it removed first, because
                // DataTable.Columns.Add throws on a duplicate column name.
                if(null != dt && dt.Columns.Contains("加入对比"))
                {
                    dt.Columns.Remove("加入对比");
                }

                if (null != dt && dt.Columns.Count >= 0)
                {

                    // The new column is moved to ordinal 0, which shifts every server column right
                    // by one. Server columns 0, 1 and 5 become grid cells 1 (id), 2 (name) and 6
                    // (byte code), the indexes used throughout.
                    DataColumn col = new DataColumn();
                    col.ColumnName = "加入对比";
                    col.DataType = typeof(bool);
                    col.DefaultValue = false;
                    dt.Columns.Add(col);
                    dt.Columns["加入对比"].SetOrdinal(0);
                    jDataGridView.DataSource = new DataView(dt);
                    // Hides cell 6 and freezes the first seven columns. The bound table must have
                    // at least seven columns, counting the added one.
                    if (jDataGridView.Columns.Count > 0)
                    {
                        jDataGridView.Columns[6].Visible = false;
                        jDataGridView.Columns[0].Frozen = true;
                        jDataGridView.Columns[1].Frozen = true;
                        jDataGridView.Columns[2].Frozen = true;
                        jDataGridView.Columns[3].Frozen = true;
                        jDataGridView.Columns[4].Frozen = true;
                        jDataGridView.Columns[5].Frozen = true;
                        jDataGridView.Columns[6].Frozen = true;
                    }

                }
                viewController.SetProgress(2, 2, string.Empty);
            }, jDataGridView);
        }
        /// <summary>
        /// Only feeds the chart; the caller adds sd to graphicSDS itself.
        /// </summary>
        private void AddSecurityId(SecurityData sd)
        {
            if (null != sd)
            {
                this.yieldBetweenIndexesAndStocks1.AddNewStock(sd);
            }
        }

        /// <summary>
        /// Removes the first list entry with the same exchange and id, then removes sd from the
        /// chart; a null sd does nothing.
        /// </summary>
        private void RemoveSecurityId(SecurityData sd)
        {
            if (null != sd)
            {
                int index =  this.graphicSDS.FindIndex(s => s.SecurityExchange == sd.SecurityExchange &&
                    s.SecurityID == sd.SecurityID);
                if (index != -1)
                {
                    this.graphicSDS.RemoveAt(index);
                }
                this.yieldBetweenIndexesAndStocks1.RemoveStock(sd);
            }
        }

        /// <summary>
        /// Keeps currentIndex on the row the user or a rebind last moved into.
        /// </summary>
        private void jDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            currentIndex = e.RowIndex;
        }

        /// <summary>
        /// Reads the current row's id and byte code and swaps 1 and 2, leaving any other value
        /// unchanged (1 becomes 2). It then sets the shared current security and jumps to the Real
        /// view.
        /// </summary>
        [BRITEZA.RENRILIN.MVC.Commands.CommandHandler("BRITEZA.XTrend.Modules.InvestCombine.InvestCombineToReal")]
        public void InvestCombineToReal(object sender, EventArgs e)
        {
            if (currentIndex != -1)
            {
                string id = jDataGridView.Rows[currentIndex].Cells[1].Value.ToString();
                // The cell must hold a value Convert.ToByte accepts; DBNull makes it throw
                // InvalidCastException.
                byte b = Convert.ToByte(jDataGridView.Rows[currentIndex].Cells[6].Value);
                if (b == (byte)1)
                {
                    b = (byte)2;
                }
                else if (b == (byte)2)
                {
                    b = (byte)1;
                }
                BRITEZA.XTrend.Common.Custom.Data.SetCurrent(b, id);
                linkController.JumpTo(FN.Real);
            }
        }
      
        /// <summary>
        /// Same row read and 1↔2 swap as InvestCombineToReal, but jumps to the StockF10 view under
        /// Market.
        /// </summary>
        [BRITEZA.RENRILIN.MVC.Commands.CommandHandler("BRITEZA.XTrend.Modules.InvestCombine.InvestCombineToF10")]
        public void InvestCombineToF10(object sender, EventArgs e)
        {
            if (currentIndex != -1)
            {
                string id = jDataGridView.Rows[currentIndex].Cells[1].Value.ToString();
                byte b = Convert.ToByte(jDataGridView.Rows[currentIndex].Cells[6].Value);
                if (b == (byte)1)
                {
                    b = (byte)2;
                }
                else if (b == (byte)2)
                {
                    b = (byte)1;
                }
                BRITEZA.XTrend.Common.Custom.Data.SetCurrent(b, id);
                linkController.JumpTo("Market", "StockF10");
            }
        }
        /// <summary>
        /// Inserts the current row into the user's stock pool using the swapped byte. A false
        /// result is reported as the stock already being in the pool.
        /// </summary>
        [BRITEZA.RENRILIN.MVC.Commands.CommandHandler("BRITEZA.XTrend.Modules.InvestCombine.AddInvestCombineStockToMyIvest")]
        public void AddInvestCombineStockToMyIvest(object sender, EventArgs e)
        {
            if (currentIndex != -1)
            {
                string ID = jDataGridView.Rows[currentIndex].Cells[1].Value.ToString();
                string Name = jDataGridView.Rows[currentIndex].Cells[2].Value.ToString();
                byte b = Convert.ToByte(jDataGridView.Rows[currentIndex].Cells[6].Value);
                if (b == (byte)1)
                {
                    b = (byte)2;
                }
                else if (b == (byte)2)
                {
                    b = (byte)1;
                }

                // The first argument is passed as an empty string.
                bool isSuccess = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, ID, Name, b);
                if (!isSuccess)
                {
                    MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                }
                else
                {
                    // Both branches rebuild DefineSecurityData from the whole pool. Pool column 3
                    // is the byte and column 1 the id, with no swap because these values come from
                    // the pool table and not the grid. Clearing in place keeps the existing list
                    // instance.
                    if (null == BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData)
                    {
                        BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData = new List<SecurityData>();
                        DataTable dt = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                        foreach (DataRow dr in dt.Rows)
                        {
                            BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                        }
                    }
                    else
                    {
                        BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData.Clear();
                        DataTable dt = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                        foreach (DataRow dr in dt.Rows)
                        {
                            BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                        }
                    }
                    MessageBox.Show("成功加入自选股");
                }
            }
        }

        /// <summary>
        /// The grid is ReadOnly, so ticks are set in code here. A ticked box is unticked and its
        /// security removed. An unticked box is ticked only if the security is not yet charted and
        /// fewer than five are. With five charted, a sixth click shows a message and the box stays
        /// unticked.
        /// </summary>
        private void jDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in a checkbox column on a data row are handled; a header click has
            // RowIndex -1.
            DataGridViewCheckBoxColumn checkColumn = jDataGridView.Columns[e.ColumnIndex] as DataGridViewCheckBoxColumn;
            if (null != checkColumn && e.RowIndex >= 0)
            {
                SecurityData sd = null;

                object check =  jDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                object et =  jDataGridView.Rows[e.RowIndex].Cells[6].Value;
                object id =  jDataGridView.Rows[e.RowIndex].Cells[1].Value;

                // Bound cells give DBNull for missing values, so both DBNull and null are checked.
                // Otherwise sd stays null, which the add branch skips and RemoveSecurityId
                // ignores.
                if (System.DBNull.Value != et &&
                    System.DBNull.Value != id &&
                    null != et &&
                    null != id )
                {
                    byte b = Convert.ToByte(et);
                    if (b == (byte)1)
                    {
                        b = (byte)2;
                    }
                    else if (b == (byte)2)
                    {
                        b = (byte)1;
                    }
                    sd = new SecurityData(b, id.ToString());
                }
                // An unticked cell holds the column default false.
                if (Convert.ToBoolean(check))
                {
                    jDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;

                    this.RemoveSecurityId(sd);
                }
                else if (null != sd)
                {
                    int index = this.graphicSDS.FindIndex(s => s.SecurityExchange == sd.SecurityExchange &&
                                                s.SecurityID == sd.SecurityID);
                    if (index != -1)
                    {
                        MessageBox.Show("此股票已经加入到比较图中！");
                    }
                    else if (this.graphicSDS.Count == 5 && index == -1)
                    {
                        MessageBox.Show("选择股票个数已经大于5个！");
                    }
                    else if (this.graphicSDS.Count < 5)
                    {
                        jDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;

                        this.AddSecurityId(sd);
                        this.graphicSDS.Add(sd);
                    }
                }
            }
        }
        /// <summary>
        /// Splits the control's height 60/40. At 728 pixels, Panel1 gets 437 and Panel2 291.
        /// Panel1's minimum is then set to its own height, so the splitter cannot be dragged
        /// higher.
        /// </summary>
        private void jSplitContainer_SizeChanged(object sender, EventArgs e)
        {
            jSplitContainer.Panel1.Height = Convert.ToInt32(this.Height * 0.6);
            jSplitContainer.Panel2.Height = Convert.ToInt32(this.Height * 0.4);
            jSplitContainer.Panel1MinSize = jSplitContainer.Panel1.Height;
        }

        /// <summary>
        /// RowIndex -1 is the header row, so header double-clicks are ignored; a data row sets the
        /// current security and opens the KLine view.
        /// </summary>
        private void jDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                string id = jDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();
                byte b = Convert.ToByte(jDataGridView.Rows[e.RowIndex].Cells[6].Value);
                if (b == (byte)1)
                {
                    b = (byte)2;
                }
                else if (b == (byte)2)
                {
                    b = (byte)1;
                }
                BRITEZA.XTrend.Common.Custom.Data.SetCurrent(b,id);
                linkController.JumpTo(FN.KLine);
            }
        }

        /// <summary>
        /// Selects the right-clicked row and makes it current so context menu commands act on the
        /// row under the pointer.
        /// </summary>
        private void jDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    this.jDataGridView.ClearSelection();
                    jDataGridView.Rows[e.RowIndex].Selected = true;
                    currentIndex = e.RowIndex;
                }
            }
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing managed resources and when it was
            // created.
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jSplitContainer = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.jDataGridView = new BRITEZA.XTrend.Modules.JDataGridView();
            this.yieldBetweenIndexesAndStocks1 = new BRITEZA.XTrend.Modules.YieldBetweenIndexesAndStocks();
            this.jTableLayoutPanel.SuspendLayout();
            this.jSplitContainer.Panel1.SuspendLayout();
            this.jSplitContainer.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.AutoSize = true;
            this.jTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jSplitContainer, 0, 0);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 1;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(1170, 728);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jSplitContainer
            // 
            this.jSplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.jSplitContainer.Name = "jSplitContainer";
            this.jSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // jSplitContainer.Panel1
            // 
            this.jSplitContainer.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer.Panel1.Controls.Add(this.jDataGridView);
            this.jSplitContainer.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jSplitContainer.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer.Panel1.Name = "panel1";
            this.jSplitContainer.Panel1.Size = new System.Drawing.Size(1167, 350);
            this.jSplitContainer.Panel1.TabIndex = 0;
            // 
            // jSplitContainer.Panel2
            // 
            this.jSplitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.jSplitContainer.Panel2.Controls.Add(this.yieldBetweenIndexesAndStocks1);
            this.jSplitContainer.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer.Panel2.Location = new System.Drawing.Point(0, 356);
            this.jSplitContainer.Panel2.Name = "panel2";
            this.jSplitContainer.Panel2.Size = new System.Drawing.Size(1167, 369);
            this.jSplitContainer.Panel2.TabIndex = 0;
            this.jSplitContainer.Size = new System.Drawing.Size(1167, 725);
            this.jSplitContainer.SplitterDistance = 350;
            this.jSplitContainer.TabIndex = 1;
            this.jSplitContainer.Text = "jSplitContainer1";
            this.jSplitContainer.SizeChanged += new System.EventHandler(this.jSplitContainer_SizeChanged);
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            this.jDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.jDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.jDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 0);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(1167, 350);
            this.jDataGridView.TabIndex = 1;
            this.jDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_RowEnter);
            this.jDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_CellDoubleClick);
            this.jDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.jDataGridView_CellMouseDown);
            this.jDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_CellContentClick);
            // 
            // yieldBetweenIndexesAndStocks1
            // 
            this.yieldBetweenIndexesAndStocks1.AutoSize = true;
            this.yieldBetweenIndexesAndStocks1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.yieldBetweenIndexesAndStocks1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yieldBetweenIndexesAndStocks1.Location = new System.Drawing.Point(0, 0);
            this.yieldBetweenIndexesAndStocks1.Name = "yieldBetweenIndexesAndStocks1";
            this.yieldBetweenIndexesAndStocks1.RemotingService = null;
            this.yieldBetweenIndexesAndStocks1.Size = new System.Drawing.Size(1167, 369);
            this.yieldBetweenIndexesAndStocks1.TabIndex = 1;
            // 
            // InvestCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "InvestCombine";
            this.Size = new System.Drawing.Size(1170, 728);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jSplitContainer.Panel1.ResumeLayout(false);
            this.jSplitContainer.Panel2.ResumeLayout(false);
            this.jSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
