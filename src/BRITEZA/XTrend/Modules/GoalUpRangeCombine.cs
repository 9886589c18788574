/*
 * Shows target-upside statistics in a grid, fetched from a remote statistics service on the
 * InitView topic and when the category navigator switches to a category or to a user-picked stock
 * group. Each load gives Utility.ExecuteAsync two delegates: one stores the fetched table in the
 * shared dt field, the other binds dt to the grid, sorted on the upside column, and fixes the
 * column layout. Row entry, right-click and double-click copy a row's ID, exchange and name into
 * fields that the menu, Alt+Insert and double-click navigation read. Adding a stock to the user's
 * pool then reloads the shared Data.DefineSecurityData list from the server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using static BRITEZA.XTrend.Common.Custom;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// Construction only builds controls and wires handlers. Data arrives through the InitView
    /// subscription or a navigator change.
    /// </summary>
    [CombineInfo("统计分析 -- 目标涨幅")]
    [SmartPart]
    public class GoalUpRangeCombine : JobView
    {
        /// <summary>
        /// ID of the stored row, taken from grid column 0. RowEnter, right-click and double-click
        /// write it, and the menu, Alt+Insert and double-click read it.
        /// </summary>
        private string securityId;
        /// <summary>
        /// Exchange of the stored row, taken from the hidden column 1. It stays 0 until a row whose
        /// exchange cell holds a value has been stored.
        /// </summary>
        private byte exchange;
        /// <summary>
        /// Name from grid column 2. It is sent with the ID and exchange when the security is
        /// inserted into the user's pool.
        /// </summary>
        private string securityName;
        /// <summary>
        /// -1 means no row has been entered yet. The menu items and Alt+Insert do nothing until
        /// RowEnter or a right-click sets it.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// Shared between the two delegates of each load: the first assigns it and the second wraps
        /// it in a new DataView. A later load replaces it.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// Holds the grid in its first row, which takes the remaining height, and the category bar
        /// in a 20-pixel row below it.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;
        private JNavCategory jCategory;
        /// <summary>
        /// Attached to the grid as its ContextMenuStrip in InitializeComponent.
        /// InitContextMenuStrip replaces its items.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private JDataGridView jDataGridView;

        /// <summary>
        /// These stay null until the container assigns them through the set-only properties below.
        /// </summary>
        private ViewController viewController = null;
        private LinkController linkController = null;
        private OperController operController = null;

        /// <summary>
        /// The context menu is created with this container, so disposing the container in Dispose
        /// also disposes the menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public GoalUpRangeCombine()
        {
            // Must come first, because every control touched below is created inside it.
            InitializeComponent();
            // Replaces the fixed colours set in InitializeComponent with the system control
            // colour.
            jTableLayoutPanel.BackColor = SystemColors.Control;
            jCategory.BackColor = SystemColors.Control;

            // Relies on contextMenuStrip, which InitializeComponent has just created.
            InitContextMenuStrip();

            // Only the two category types below trigger a query. For any other type the switch
            // falls through and the grid keeps its current data.
            jCategory.OnCategoryItemChanged += delegate(object sender, CategoryItemArgs e)
            {
                switch (e.CategoryTypeInstance)
                {
                    case BRITEZA.XTrend.Data.CategoryType.SecurityType:
                        try
                        {
                            // The first delegate fetches the table and reports step 1 of 2. The
                            // second binds it to the grid and reports step 2 of 2.
                            Utility.ExecuteAsync(
                                delegate
                                {
                                    viewController.SetProgress(1, 2, "正在获取目标涨幅数据");
                                    // The selected category item's value is passed as the category
                                    // key, with the current time as the query date.
                                    dt = RemotingService.GetStaticsAnalysis().GetGoalUpRangeList(e.Exchange,
                                                                                                 BRITEZA.RENRILIN.Remoting.CategoryType.CategoryInfo,
                                                                                                 e.Value.ToString(),
                                                                                                 DateTime.Now);
                                },
                                delegate
                                {
                                    // Sorts ascending on the target-upside column, which must
                                    // exist in the returned table or the DataView throws. The
                                    // empty filter keeps every row.
                                    jDataGridView.DataSource = new DataView(dt, string.Empty,
                                      "目标涨幅（%）", DataViewRowState.CurrentRows);
                                    // Replaces the designer's Fill mode, so each column takes the
                                    // width of its displayed cells instead of sharing the grid
                                    // width.
                                    jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                    // The first four columns stay in place during horizontal
                                    // scrolling. The row handlers below rely on this order: 0 is
                                    // the security ID, 1 the exchange and 2 the name.
                                    jDataGridView.Columns[0].Frozen = true;
                                    jDataGridView.Columns[1].Frozen = true;
                                    jDataGridView.Columns[2].Frozen = true;
                                    jDataGridView.Columns[3].Frozen = true;
                                    // Column 1 is hidden but still bound, so Cells[1].Value
                                    // remains readable for the exchange byte.
                                    jDataGridView.Columns[1].Visible = false;
                                    viewController.SetProgress(2, 2, string.Empty);
                                }, jDataGridView);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        break;
                    // Instead of a category key, this branch queries with the securities of a
                    // stock group that the user picks in a dialog.
                    case BRITEZA.XTrend.Data.CategoryType.SelfType:
                        SystemStockGroup systemStockGroup = new SystemStockGroup();
                        // ShowDialog blocks until the dialog closes, so Data.SecurityList is read
                        // only after that. Its result is not checked, and the list is built in
                        // every case.
                        systemStockGroup.ShowDialog();
                        // Built on the calling thread before the fetch and captured by the
                        // delegate below.
                        List<SecurityShare> list = new List<SecurityShare>();
                        // Each entry becomes one SecurityShare of exchange and ID. For example,
                        // three securities give a list of three. An empty list still goes to the
                        // query.
                        foreach (SecurityData sd in Data.SecurityList)
                        {
                            list.Add(new SecurityShare(sd.SecurityExchange, sd.SecurityID));
                        }
                        try
                        {
                            Utility.ExecuteAsync(
                                delegate
                                {
                                    viewController.SetProgress(1, 2, "正在获取目标涨幅数据");
                                    // Same call as the category branch, but with SelfType and the
                                    // security list in place of the key string.
                                    dt = RemotingService.GetStaticsAnalysis().GetGoalUpRangeList(e.Exchange,
                                                                                                 BRITEZA.RENRILIN.Remoting.CategoryType.SelfType,
                                                                                                 list,
                                                                                                 DateTime.Now);
                                },
                                delegate
                                {
                                    // Binding and column layout match the category branch, so the
                                    // same column-order rules apply.
                                    jDataGridView.DataSource = new DataView(dt, string.Empty,
                                      "目标涨幅（%）", DataViewRowState.CurrentRows);
                                    jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                    jDataGridView.Columns[0].Frozen = true;
                                    jDataGridView.Columns[1].Frozen = true;
                                    jDataGridView.Columns[2].Frozen = true;
                                    jDataGridView.Columns[3].Frozen = true;
                                    jDataGridView.Columns[1].Visible = false;
                                    viewController.SetProgress(2, 2, string.Empty);
                                }, jDataGridView);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        break;
                        
                }
            };

            // Alt+Insert runs the same insert and cache refresh as the menu's third item.
            jDataGridView.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                // Requires Alt alone. Alt+Shift+Insert or Ctrl+Alt+Insert does not match.
                if (e.KeyCode == Keys.Insert && ModifierKeys == Keys.Alt)
                {
                    if (index >= 0)
                    {
                        // Sends the fields stored by the last row entry or right-click, not the
                        // focused cell, together with the logged-in user's ID. The returned flag
                        // picks the branch below.
                        bool Flag = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, securityId, securityName, exchange);
                        // False is reported to the user as the stock already being in the
                        // watchlist.
                        if (!Flag)
                        {
                            MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        }
                        else
                        {
                            // After a successful insert, the cached watchlist is rebuilt from the
                            // server. Column 3 is read as the exchange byte and column 1 as the
                            // ID.
                            if (null == Data.DefineSecurityData)
                            {
                                Data.DefineSecurityData = new List<SecurityData>();
                                // The pool table has its own layout: the exchange is in column 3
                                // and the ID in column 1, while the grid holds them in columns 1
                                // and 0.
                                DataTable dtSelf = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                foreach (DataRow dr in dtSelf.Rows)
                                {
                                    // Convert.ToByte throws on text that is not a number from 0 to
                                    // 255. The list then keeps only the rows added before it.
                                    Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                }
                            }
                            else
                            {
                                // Clearing and refilling keeps the same list instance, so existing
                                // references to Data.DefineSecurityData see the new contents.
                                Data.DefineSecurityData.Clear();
                                DataTable dtSelf = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                foreach (DataRow dr in dtSelf.Rows)
                                {
                                    Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                }
                            }
                        }
                    }
               }
            };
        }

        /// <summary>
        /// These setters are filled by the container. The handlers dereference the controllers
        /// without a null check, so injection must happen before any event fires.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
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


        /// <summary>
        /// Subscribed to the client's InitView topic. The payload carries the target view's type
        /// name.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView is published to every view. Only the one whose type name matches the target
            // loads data.
            if (e.Data.ID == GetType().FullName)
            {
                try
                {
                    Utility.ExecuteAsync(
                        delegate
                        {
                            // Step 1 of 2. The completion delegate reports step 2 after binding.
                            viewController.SetProgress(1, 2, "正在获取目标涨幅数据");
                            // Resets the navigator to its first entries before the default
                            // category is loaded.
                            jCategory.SetCurrentItem(0);
                            jCategory.SetCurrentCategoryItem(0);
                            // Default query: exchange 1 and category key CNAEquity, dated now.
                            // This matches the navigator's first entries selected just above.
                            dt = RemotingService.GetStaticsAnalysis().GetGoalUpRangeList((byte)1,
                                                                                             BRITEZA.RENRILIN.Remoting.CategoryType.CategoryInfo,
                                                                                             "CNAEquity",
                                                                                             DateTime.Now);
                        },
                        delegate
                        {
                            // Same binding and layout as the navigator handler, so the
                            // column-order rules described there hold here too.
                            jDataGridView.DataSource = new DataView(dt, string.Empty,
                                      "目标涨幅（%）", DataViewRowState.CurrentRows);
                            jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                            jDataGridView.Columns[0].Frozen = true;
                            jDataGridView.Columns[1].Frozen = true;
                            jDataGridView.Columns[2].Frozen = true;
                            jDataGridView.Columns[3].Frozen = true;
                            jDataGridView.Columns[1].Visible = false;
                            viewController.SetProgress(2, 2, string.Empty);
                        }, jDataGridView);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Adds three items. Their handlers read index, exchange, securityId and securityName when
        /// clicked, not when they are created, so each click uses the last stored row.
        /// </summary>
        private void InitContextMenuStrip()
        {
            // Clearing first leaves the menu with exactly these three items.
            contextMenuStrip.Items.Clear();
            // Every menu action first sets the current security from the stored exchange and ID.
            contextMenuStrip.Items.Add("行情", null,
                delegate
                {
                    if (index >= 0)
                    {
                        // The shared current security is set before JumpTo, so it is already in
                        // place when the jump runs.
                        Data.SetCurrent(exchange, securityId);
                        linkController.JumpTo(FN.Real);
                    }
                });
            contextMenuStrip.Items.Add("个股资料", null
                , delegate
                  {
                      if (index >= 0)
                      {
                          Data.SetCurrent(exchange, securityId);
                          // This item jumps by module and view name, not by an FN constant.
                          linkController.JumpTo("Market", "StockF10");
                      }
                  });
            contextMenuStrip.Items.Add("加入到我的自选股", null
                , delegate
                {
                    if (index >= 0)
                    {
                        bool Flag = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, securityId, securityName, exchange);
                        if (!Flag)
                        {
                            MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        }
                        else
                        {
                            // Same refresh as Alt+Insert: the list is created when missing, or
                            // else cleared and refilled from the server.
                            if (null == Data.DefineSecurityData)
                            {
                                Data.DefineSecurityData = new List<SecurityData>();
                                DataTable dtSelf = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                foreach (DataRow dr in dtSelf.Rows)
                                {
                                    Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                }
                            }
                            else
                            {
                                Data.DefineSecurityData.Clear();
                                DataTable dtSelf = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                foreach (DataRow dr in dtSelf.Rows)
                                {
                                    Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                }
                            }
                            // Unlike Alt+Insert, this path also confirms success.
                            MessageBox.Show("成功加入自选股");
                        }
                    }
                });
        }

        /// <summary>
        /// Double-click stores the clicked row's values and opens FN.KLine for it. Unlike RowEnter
        /// and right-click, it does not change index.
        /// </summary>
        private void jDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header row.
            if (e.RowIndex >= 0)
            {
                object obj1 = jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                object obj2 = jDataGridView.Rows[e.RowIndex].Cells[1].Value;
                // If the ID or exchange cell is null or DBNull, the fields keep the previous row's
                // values. Before any valid row they are null and 0.
                if (obj1 != DBNull.Value && obj2 != DBNull.Value && obj1 != null && null != obj2)
                {
                    securityId = Convert.ToString(obj1);
                    // A DBNull name converts to an empty string. A null name cell throws here,
                    // before the exchange is read.
                    securityName = jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    // Convert.ToByte throws for values above 255 or non-numeric text.
                    exchange = Convert.ToByte(obj2);
                }
                // This runs even when the check above failed, so it then uses whatever security
                // was stored last.
                Data.SetCurrent(exchange, securityId);
                // The jump follows SetCurrent, in the same order as the menu items.
                linkController.JumpTo(FN.KLine);
            }
        }

        /// <summary>
        /// Keeps index and the security fields in step with the grid's current row, so keyboard
        /// navigation also updates what the menu and Alt+Insert act on.
        /// </summary>
        private void jDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Set before the null checks. When the row's ID or exchange is empty, index moves to
            // this row but the fields still hold the previous row's security.
            index = e.RowIndex;
            // For example, a row with an ID in column 0 and exchange 1 in column 1 sets securityId
            // to that ID and exchange to 1.
            object obj1 = jDataGridView.Rows[e.RowIndex].Cells[0].Value;
            object obj2 = jDataGridView.Rows[e.RowIndex].Cells[1].Value;
            if (obj1 != DBNull.Value && obj2 != DBNull.Value && obj1 != null && null != obj2)
            {
                securityId = Convert.ToString(obj1);
                securityName = jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                exchange = Convert.ToByte(obj2);
            }
        }

        private void jDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Left and middle clicks are left to the grid's own handling. A right-click on the
            // header row (index -1) stores nothing.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    // A right-click does not move the current row, so RowEnter never fires. The
                    // row is selected and its values are stored here so the menu acts on the
                    // clicked row.
                    jDataGridView.ClearSelection();
                    jDataGridView.Rows[e.RowIndex].Selected = true;
                    index = e.RowIndex;
                    object obj1 = jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    object obj2 = jDataGridView.Rows[e.RowIndex].Cells[1].Value;
                    if (obj1 != DBNull.Value && obj2 != DBNull.Value && obj1 != null && null != obj2)
                    {
                        securityId = Convert.ToString(obj1);
                        securityName = jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                        exchange = Convert.ToByte(obj2);
                    }
                }
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent. Disposing it also disposes the context
            // menu registered with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including the layout panel, the grid and
            // the category bar.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jCategory = new JNavCategory();
            this.jDataGridView = new JDataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.jTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jCategory, 0, 1);
            this.jTableLayoutPanel.Controls.Add(this.jDataGridView, 0, 0);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(770, 400);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jCategory
            // 
            this.jCategory.BackColor = System.Drawing.SystemColors.Control;
            this.jCategory.CategoryShowType = BRITEZA.XTrend.GDI.JCategory.CategoryShowTypes.LevelShowMode;
            this.jCategory.Location = new System.Drawing.Point(3, 383);
            this.jCategory.Name = "jCategory";
            this.jCategory.Size = new System.Drawing.Size(330, 14);
            this.jCategory.TabIndex = 9;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jDataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 0);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(767, 377);
            this.jDataGridView.TabIndex = 1;
            this.jDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_RowEnter);
            this.jDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_CellDoubleClick);
            this.jDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.jDataGridView_CellMouseDown);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // GoalUpRangeCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GoalUpRangeCombine";
            this.Size = new System.Drawing.Size(770, 400);
            this.jTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
