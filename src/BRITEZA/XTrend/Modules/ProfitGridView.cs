/*
 * Wraps a sortable grid with a context menu so the user can open the quote or profile view for a
 * row's security. RowEnter, right-click and double-click copy the row's id and exchange into
 * shared fields, converting the exchange name in column 1 to a code. The menu items and the
 * double-click jump then pass those fields to Data.SetCurrent before calling the link controller.
 * After each sort, the Sorted handler chooses between fill and content-width column sizing. No
 * events are passed on to the host, and the menu stays empty until InitContextMenuStrip(true) is
 * called.
 */
using System;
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
    /// Grid panel for profit tables. Column 0 holds the security id, and column 1 holds an exchange
    /// name that is converted to a code. It has no watchlist menu item.
    /// </summary>
    public class ProfitGridView : UserControl {
        /// <summary>
        /// There is no name field, because no handler here needs the security name.
        /// </summary>
        private string securityId;
        private byte exchange;
        /// <summary>
        /// Stays -1, which keeps both menu items inert, until RowEnter runs while IsRightButton is
        /// true.
        /// </summary>
        private int index = -1;
        private LinkController linkController = null;
        private OperController operController = null;
        private RemotingService remoting = null;

        /// <summary>
        /// The constructor only builds the designer layout; it adds no colour overrides and no key
        /// handling.
        /// </summary>
        public ProfitGridView() {
            this.InitializeComponent();
        }

        [CreateNewAttribute]
        public LinkController LinkController {
            // Write-only. It must be set before the menu items or double-click run, since they use
            // it without a null check.
            set { this.linkController = value; }
        }

        [CreateNewAttribute]
        public OperController OperController {
            set { this.operController = value; }
        }

        [ServiceDependency]
        public RemotingService RemotingService {
            set { this.remoting = value; }
        }

        private bool isRightButton;
        /// <summary>
        /// When false, the RowEnter, right-click and double-click handlers all do nothing.
        /// </summary>
        public bool IsRightButton {
            set { this.isRightButton = value; }
            get { return this.isRightButton; }
        }

        /// <summary>
        /// Exposes the inner grid directly, so the host can attach its own handlers or change
        /// settings on it.
        /// </summary>
        public MultiDataGridView GetMultiDataGridView {
            get { return this.multiDataGridView; }
        }

        /// <summary>
        /// The getter's cast throws if DataSource holds anything other than a DataView.
        /// </summary>
        public DataView DV {
            set {
                this.multiDataGridView.DataSource = value;
            }
            get {
                return (DataView) this.multiDataGridView.DataSource;
            }
        }

        public DataGridViewColumnCollection Columns {
            get {
                return this.multiDataGridView.Columns;
            }
        }

        /// <summary>
        /// A value set here lasts only until the next sort, when the Sorted handler sets the mode
        /// again.
        /// </summary>
        public DataGridViewAutoSizeColumnsMode ColumnMode {
            set { this.multiDataGridView.AutoSizeColumnsMode = value; }
            get { return this.multiDataGridView.AutoSizeColumnsMode; }
        }

        /// <summary>
        /// Passing true adds only the quote and stock profile items.
        /// </summary>
        public void InitContextMenuStrip(bool flag) {
            // Clearing first keeps repeated calls from duplicating items. Passing false leaves the
            // menu empty.
            this.contextMenuStrip.Items.Clear();
            if (flag) {
                this.contextMenuStrip.Items.Add("行情", null, (sender, e) => {
                    if (this.index >= 0) {
                        Data.SetCurrent(exchange, securityId);
                        this.linkController.JumpTo(FN.Real);
                    }
                });
                this.contextMenuStrip.Items.Add("个股资料", null, (sender, e) => {
                    if (this.index >= 0) {
                        Data.SetCurrent(exchange, securityId);
                        this.linkController.JumpTo("Market", "StockF10");
                    }
                });
            }
        }

        private void multiDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e) {
            if (isRightButton) {
                // Only here is index set. Until a row is entered with IsRightButton true, the menu
                // items do nothing.
                index = e.RowIndex;
                object temp_secId = this.multiDataGridView.Rows[e.RowIndex].Cells[0].Value;
                object temp_exchange = this.multiDataGridView.Rows[e.RowIndex].Cells[1].Value;
                if (temp_secId != DBNull.Value && temp_exchange != DBNull.Value && temp_secId != null && null != temp_exchange) {
                    // The id is updated even when the exchange text matches neither name. A row
                    // with an unrecognised exchange therefore pairs its id with the previous row's
                    // exchange.
                    securityId = Convert.ToString(temp_secId);
                    // Only these two names set a code: the first gives 1 and the second gives 2.
                    // Any other text leaves exchange as it was.
                    if (temp_exchange.ToString() == "上海证券交易所") {
                        this.exchange = Const.ExchangeOfSHA;
                    } else if (temp_exchange.ToString() == "深圳证券交易所") {
                        this.exchange = Const.ExchangeOfSZA;
                    }
                }
            }
        }

        /// <summary>
        /// Header double-clicks give RowIndex -1 and are skipped. This jump does not check index.
        /// </summary>
        private void multiDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0) {
                if (isRightButton) {
                    object temp_secId = this.multiDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    object temp_exchange = this.multiDataGridView.Rows[e.RowIndex].Cells[1].Value;
                    if (temp_secId != DBNull.Value && temp_exchange != DBNull.Value && temp_secId != null && null != temp_exchange) {
                        securityId = Convert.ToString(temp_secId);
                        if (temp_exchange.ToString() == "上海证券交易所") {
                            this.exchange = Const.ExchangeOfSHA;
                        } else if (temp_exchange.ToString() == "深圳证券交易所") {
                            this.exchange = Const.ExchangeOfSZA;
                        }
                    }
                    // This runs even when the cells are empty, so it uses the security tracked
                    // last.
                    Data.SetCurrent(exchange, securityId);
                    // Double-click opens a different target than either menu item.
                    this.linkController.JumpTo(FN.KLine);
                }
            }
        }

        private void multiDataGridView_Sorted(object sender, EventArgs e) {
            // Columns are first sized to their displayed content so their natural total width can
            // be measured.
            this.multiDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            // Integer column widths are added into a float, so the comparison below works on whole
            // pixel totals.
            float gridWidth = 0f;
            foreach (DataGridViewColumn dgvc in this.multiDataGridView.Columns) {
                // Hidden columns are left out, so they neither push the grid into scrolling nor
                // take part in the width test.
                if (dgvc.Visible == true) {
                    gridWidth += dgvc.Width;
                }
            }
            // If the natural width plus a 70-pixel allowance fits, the columns are stretched to
            // fill. For example, visible widths of 200 and 250 give 520. A 600-pixel grid then
            // fills, while a 500-pixel grid keeps content widths and scrolls.
            if (gridWidth + 70 <= this.multiDataGridView.Width) {
                this.multiDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            } else {
                this.multiDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            }
        }

        /// <summary>
        /// Only right-clicks are handled here. A left-click moves the current row and is captured
        /// by RowEnter instead.
        /// </summary>
        private void multiDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                if ((e.RowIndex >= 0) && isRightButton) {
                    this.multiDataGridView.ClearSelection();
                    // Selecting the pressed row makes the menu visibly target it. This handler
                    // does not change index.
                    this.multiDataGridView.Rows[e.RowIndex].Selected = true;
                    object temp_secId = this.multiDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    object temp_exchange = this.multiDataGridView.Rows[e.RowIndex].Cells[1].Value;
                    if (temp_secId != DBNull.Value && temp_exchange != DBNull.Value && temp_secId != null && null != temp_exchange) {
                        securityId = Convert.ToString(temp_secId);
                        if (temp_exchange.ToString() == "上海证券交易所") {
                            this.exchange = Const.ExchangeOfSHA;
                        } else if (temp_exchange.ToString() == "深圳证券交易所") {
                            this.exchange = Const.ExchangeOfSZA;
                        }
                    }
                }
            }
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // components owns the context menu, because the menu was created with that container,
            // so it is disposed here too.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.multiDataGridView = new BRITEZA.XTrend.Modules.MultiDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // multiDataGridView
            // 
            this.multiDataGridView.AllowUserToAddRows = false;
            this.multiDataGridView.AllowUserToDeleteRows = false;
            this.multiDataGridView.AllowUserToResizeColumns = false;
            this.multiDataGridView.AllowUserToResizeRows = false;
            this.multiDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.multiDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.multiDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.multiDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.multiDataGridView.ColumnHeadersHeight = 46;
            this.multiDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.multiDataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.multiDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiDataGridView.EnableHeadersVisualStyles = false;
            this.multiDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.multiDataGridView.Location = new System.Drawing.Point(0, 0);
            this.multiDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.multiDataGridView.MultiSelect = false;
            this.multiDataGridView.Name = "multiDataGridView";
            this.multiDataGridView.ReadOnly = true;
            this.multiDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.multiDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.multiDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.multiDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.multiDataGridView.RowTemplate.Height = 23;
            this.multiDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.multiDataGridView.Size = new System.Drawing.Size(700, 300);
            this.multiDataGridView.TabIndex = 0;
            this.multiDataGridView.Sorted += new System.EventHandler(this.multiDataGridView_Sorted);
            this.multiDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.multiDataGridView_RowEnter);
            this.multiDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.multiDataGridView_CellDoubleClick);
            this.multiDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.multiDataGridView_CellMouseDown);
            // 
            // ProfitGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.multiDataGridView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ProfitGridView";
            this.Size = new System.Drawing.Size(700, 300);
            ((System.ComponentModel.ISupportInitialize)(this.multiDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Filled by InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components = null;
        private MultiDataGridView multiDataGridView;
        private ContextMenuStrip contextMenuStrip;
        #endregion
    }
}
