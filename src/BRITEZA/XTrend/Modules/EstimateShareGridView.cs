/*
 * Shows a DataView in a read-only, full-row-select grid with a category strip below it, and lets
 * the user open other views for a row or add the row's security to a watchlist. The RowEnter,
 * right-click and double-click handlers copy the id, exchange and name cells of a row into shared
 * fields, and the context-menu items, Alt+Insert and the double-click jump read those fields back.
 * Link, operator and remoting objects arrive through write-only setters and must be assigned
 * before those handlers run. The menu stays empty until InitContextMenuStrip(true) is called.
 * Category changes and cell formatting are passed on to the host as events, with this control as
 * sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using static BRITEZA.XTrend.Common.Custom;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules {
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// Grid panel for security lists. Columns 0, 1 and 2 are read as security id, exchange code and
    /// security name. All row tracking and jumps depend on IsRightButton being true.
    /// </summary>
    public class EstimateShareGridView : UserControl {
        /// <summary>
        /// These three fields hold the last row captured by a handler. They start as null, 0 and
        /// null, so a jump made before any capture passes those values.
        /// </summary>
        private string securityId;
        private byte exchange;
        private string securityName;
        /// <summary>
        /// Any value of zero or more enables the menu items and Alt+Insert. Nothing in this class
        /// sets it back to -1, so once a row has been entered it stays enabled even after DV is
        /// replaced.
        /// </summary>
        private int index = -1;
        private LinkController linkController = null;
        private OperController operController = null;
        /// <summary>
        /// All three stay null until their setters run.
        /// </summary>
        private RemotingService remoting = null;

        /// <summary>
        /// Raised once each time the inner category strip raises its own event, with the strip's
        /// arguments passed through unchanged.
        /// </summary>
        public event EventHandler<CategoryItemArgs> OnCategoryItemChanged;
        /// <summary>
        /// Raised from the grid's CellFormatting handler, which the grid calls for each cell it
        /// formats.
        /// </summary>
        public event EventHandler<DataGridViewCellFormattingEventArgs> OnDataGridViewCellFormattingEvent;

        public EstimateShareGridView() {
            this.InitializeComponent();
            // These calls run after InitializeComponent and replace the fixed layout colour it set
            // with the system control colour, so they must stay after it.
            this.jTableLayoutPanel.BackColor = SystemColors.Control;
            this.jCategory.BackColor = SystemColors.Control;
            // Re-raises the inner category event with this panel as sender.
            this.jCategory.OnCategoryItemChanged += (sender, e) => {
                if (null != this.OnCategoryItemChanged) {
                    this.OnCategoryItemChanged(this, e);
                }
            };
            // The handler is attached to the inner grid, so it fires only while the grid has
            // keyboard focus.
            this.jDataGridView.KeyDown += (sender, e) => {
                // Alt+Insert adds the tracked security to the user's watchlist. It does nothing
                // until a row has been entered while IsRightButton was true, because index starts
                // at -1.
                if ((e.KeyCode == Keys.Insert) && ModifierKeys == Keys.Alt) {
                    if (this.index >= 0) {
                        // The user comes from OperController.Identity.UserID, and the security
                        // from the three tracked fields rather than from the current selection.
                        bool flag = remoting.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, this.securityId, this.securityName, this.exchange);
                        // A false result is treated as "already in the watchlist" and the user is
                        // shown a message instead.
                        if (!flag) {
                            MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        } else {
                            // The shared Data.DefineSecurityData list is rebuilt from the server
                            // rather than appended to, so it mirrors the stored watchlist. Column
                            // 3 supplies the exchange byte and column 1 the security id. Unlike
                            // the menu path, this path shows no success message.
                            DataTable spdt;
                            if (null == Data.DefineSecurityData) {
                                Data.DefineSecurityData = new List<SecurityData>();
                                spdt = remoting.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                                foreach (DataRow dr in spdt.Rows) {
                                    // If a column 3 value can't be converted to a byte,
                                    // Convert.ToByte throws, and the list keeps only the rows
                                    // added before it.
                                    Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                }
                            } else {
                                Data.DefineSecurityData.Clear();
                                spdt = remoting.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                                foreach (DataRow dr in spdt.Rows) {
                                    Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                }
                            }
                        }
                    }
                }
            };
        }

        [CreateNewAttribute]
        public LinkController LinkController {
            // Write-only. It must be assigned before any menu item or double-click runs, since
            // those handlers use it without a null check.
            set { this.linkController = value; }
        }

        /// <summary>
        /// Supplies the UserID used by both the insert and the reload calls, so it must be set
        /// before Alt+Insert or the watchlist menu item is used.
        /// </summary>
        [CreateNewAttribute]
        public OperController OperController {
            set { this.operController = value; }
        }

        /// <summary>
        /// Both the insert and the reload go through GetSchemaSelector on this object.
        /// </summary>
        [ServiceDependency]
        public RemotingService RemotingService {
            set { this.remoting = value; }
        }

        /// <summary>
        /// The getter reads the value back from the category strip, so no copy is kept in this
        /// class.
        /// </summary>
        public int JCategoryShowType {
            set {
                this.jCategory.CategoryShowType = value;
                // Changing the show type resets both the current item and the current category
                // item to the first entry.
                this.jCategory.SetCurrentItem(0);
                this.jCategory.SetCurrentCategoryItem(0);
            }
            get {
                return this.jCategory.CategoryShowType;
            }
        }

        private bool isRightButton;
        /// <summary>
        /// When false, none of the grid handlers records anything. Setting it to false later does
        /// not clear index or the tracked fields, so menu items still act on the last captured row.
        /// </summary>
        public bool IsRightButton {
            set { this.isRightButton = value; }
            get { return this.isRightButton; }
        }

        /// <summary>
        /// A new view rebinds the grid but does not clear the tracked security, which changes only
        /// when a handler reads a row of the new data.
        /// </summary>
        public DataView DV {
            set {
                this.jDataGridView.DataSource = value;
            }
            get {
                // The cast throws if DataSource was set to anything other than a DataView.
                return (DataView) this.jDataGridView.DataSource;
            }
        }

        /// <summary>
        /// The handlers read cells by collection index, so columns 0 to 2 must keep holding the id,
        /// exchange and name whatever the host does to display order or visibility.
        /// </summary>
        public DataGridViewColumnCollection Columns {
            get {
                return this.jDataGridView.Columns;
            }
        }

        public DataGridViewAutoSizeColumnsMode ColumnMode {
            set { this.jDataGridView.AutoSizeColumnsMode = value; }
            get { return this.jDataGridView.AutoSizeColumnsMode; }
        }

        /// <summary>
        /// Passing true adds three items, in order: quote view, stock profile, and add to
        /// watchlist.
        /// </summary>
        public void InitContextMenuStrip(bool flag) {
            // Clearing first keeps repeated calls from duplicating items. Passing false leaves the
            // menu empty.
            this.contextMenuStrip.Items.Clear();
            if (flag) {
                this.contextMenuStrip.Items.Add("行情", null, (sender, e) => {
                    if (this.index >= 0) {
                        // SetCurrent runs before JumpTo, so the target view is opened only after
                        // the tracked exchange and id have been handed over.
                        Data.SetCurrent(exchange, securityId);
                        this.linkController.JumpTo(FN.Real);
                    }
                });
                this.contextMenuStrip.Items.Add("个股资料", null, (sender, e) => {
                    if (this.index >= 0) {
                        Data.SetCurrent(exchange, securityId);
                        // This jump names its target by two strings, while the other jumps pass an
                        // FN value.
                        this.linkController.JumpTo("Market", "StockF10");
                    }
                });
                // This matches the Alt+Insert handler, but refreshes before branching and confirms
                // success with a message.
                this.contextMenuStrip.Items.Add("加入到我的自选股", null, (sender, e) => {
                    if (this.index >= 0) {
                        bool flag1 = remoting.GetSchemaSelector().InsertStockPoolByUser(string.Empty, this.operController.Identity.UserID, this.securityId, this.securityName, this.exchange);
                        if (!flag1) {
                            MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        } else {
                            // The watchlist is fetched once, before the null check, so both
                            // branches rebuild from the same table.
                            DataTable spdt = remoting.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                            if (null == Data.DefineSecurityData) {
                                Data.DefineSecurityData = new List<SecurityData>();
                                foreach (DataRow dr in spdt.Rows) {
                                    Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                }
                            } else {
                                Data.DefineSecurityData.Clear();
                                foreach (DataRow dr in spdt.Rows) {
                                    Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                }
                            }
                            // This message is shown only when the insert returned true and the
                            // list was rebuilt without throwing.
                            MessageBox.Show("成功加入自选股");
                        }
                    }
                });
            }
        }

        private void jDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e) {
            if (isRightButton) {
                // This row index is stored even when the row's cells are empty and the security
                // fields keep older values.
                index = e.RowIndex;
                // Only here is index set. Right-click selection and double-click update the
                // security fields but leave index unchanged.
                object temp_secId = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                object temp_exchange = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;
                // The security fields change only when both id and exchange cells hold values.
                // Otherwise the previous row's values stay in place.
                if (temp_secId != DBNull.Value && temp_exchange != DBNull.Value && temp_secId != null && null != temp_exchange) {
                    securityId = Convert.ToString(temp_secId);
                    this.securityName = this.jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    // Convert.ToByte accepts a numeric value or numeric text. For example, a cell
                    // holding "2" becomes exchange 2.
                    exchange = Convert.ToByte(temp_exchange);
                }
            }
        }

        private void jDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Double-clicking a column header gives RowIndex -1, which this check rejects.
            if (e.RowIndex >= 0) {
                if (isRightButton) {
                    object temp_secId = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    object temp_exchange = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;
                    if (temp_secId != DBNull.Value && temp_exchange != DBNull.Value && temp_secId != null && null != temp_exchange) {
                        securityId = Convert.ToString(temp_secId);
                        this.securityName = this.jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                        exchange = Convert.ToByte(temp_exchange);
                    }
                    // This runs even when the cells are empty, so it jumps with whatever security
                    // was tracked last.
                    Data.SetCurrent(exchange, securityId);
                    // Double-click opens a different target than the menu's first item, and it
                    // does not depend on index.
                    this.linkController.JumpTo(FN.KLine);
                }
            }
        }

        // 选中行
        private void jDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            // Left-clicks are ignored here, so they only move the current row, which reaches
            // RowEnter.
            if (e.Button == MouseButtons.Right) {
                if ((e.RowIndex >= 0) && isRightButton) {
                    // Selecting the pressed row makes the context menu visibly target it. Setting
                    // Selected does not move the current row, so the fields are read here
                    // directly.
                    this.jDataGridView.ClearSelection();
                    // With FullRowSelect, this highlights the whole row under the pointer.
                    this.jDataGridView.Rows[e.RowIndex].Selected = true;
                    object temp_secId = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    object temp_exchange = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;
                    if (temp_secId != DBNull.Value && temp_exchange != DBNull.Value && temp_secId != null && null != temp_exchange) {
                        securityId = Convert.ToString(temp_secId);
                        this.securityName = this.jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                        exchange = Convert.ToByte(temp_exchange);
                    }
                }
            }
        }

        private void jDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Lets the host style cells. Arguments pass through unchanged, so changes the host
            // makes to e take effect.
            if (null != this.OnDataGridViewCellFormattingEvent) {
                this.OnDataGridViewCellFormattingEvent(this, e);
            }
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // components owns the context menu, because the menu was created with that container,
            // so disposing it also disposes the menu.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jCategory = new BRITEZA.XTrend.Modules.JNavCategory();
            this.jDataGridView = new BRITEZA.XTrend.Modules.JDataGridView();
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
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(700, 330);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jCategory
            // 
            this.jCategory.BackColor = System.Drawing.SystemColors.Control;
            this.jCategory.CategoryShowType = 0;
            this.jCategory.Location = new System.Drawing.Point(3, 313);
            this.jCategory.Name = "jCategory";
            this.jCategory.Size = new System.Drawing.Size(224, 14);
            this.jCategory.TabIndex = 7;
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
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.jDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.jDataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 0);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(700, 310);
            this.jDataGridView.TabIndex = 0;
            this.jDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_RowEnter);
            this.jDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_CellDoubleClick);
            this.jDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.jDataGridView_CellMouseDown);
            this.jDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.jDataGridView_CellFormatting);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // EstimateShareGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EstimateShareGridView";
            this.Size = new System.Drawing.Size(700, 330);
            this.jTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Filled by InitializeComponent; Dispose releases it and everything added to it.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel jTableLayoutPanel;
        private JDataGridView jDataGridView;
        private JNavCategory jCategory;
        private ContextMenuStrip contextMenuStrip;
        #endregion
    }
}
