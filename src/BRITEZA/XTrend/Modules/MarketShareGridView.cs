/*
 * Combines a read-only data grid and a category strip into one control that tracks the security in
 * the chosen row and offers navigation to it and adding it to the user's own stock list. Row
 * enter, double-click and right mouse-down copy the row's ID, exchange and name cells into shared
 * fields, but only while IsRightButton is true. The context menu actions and the Alt+Insert key
 * then act on those fields. A successful add goes through the remoting service and reloads the
 * shared custom-security list from the server. Category changes from the strip are re-raised as
 * this control's own event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Common;
using System.Drawing;
using System.Data;


namespace BRITEZA.XTrend.Modules
{
    public partial class MarketShareGridView : UserControl
    {
        public event EventHandler<CategoryItemArgs> OnCategoryItemChanged = null;
        /// <summary>
        /// Row index of the last entered row. It stays -1 until RowEnter runs with IsRightButton
        /// set, and menu actions and Alt+Insert do nothing while it is negative.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// These three fields hold the security that menu actions, Alt+Insert and double-click use.
        /// They are filled from cells 0, 2 and 1 of a row and keep their old values when the ID or
        /// exchange cell is null.
        /// </summary>
        private string securityId;
        private byte exchange;
        private string securityName;
        private bool isRightButton;

        private LinkController linkController = null;
        private OperController operController = null;
        private RemotingService remoting = null;

        /// <summary>
        /// Set-only. linkController, operController and remoting are used without null checks by
        /// the menu actions, Alt+Insert and double-click, so they must be assigned before any of
        /// those run.
        /// </summary>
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

        [RENRILIN.MVC.ServiceDependency]
        public RemotingService RemotingService
        {
            set { remoting = value; }
        }


        public MarketShareGridView()
        {
            
            InitializeComponent();

            this.jTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jCategory.BackColor = System.Drawing.SystemColors.Control;            
            // Re-raises the strip's event with this control as sender, only when a handler is
            // attached.
            this.jCategory.OnCategoryItemChanged+=delegate(object sender, CategoryItemArgs e)
            {
            if (null != OnCategoryItemChanged)
            {
                OnCategoryItemChanged(this, e);
            }            
            };

            this.multiDataGridView.KeyDown += new KeyEventHandler((sender, e) => {
                // ModifierKeys must equal Alt alone, so Ctrl+Alt+Insert or Shift+Alt+Insert does
                // nothing.
                if (e.KeyCode == Keys.Insert && Keys.Alt == Control.ModifierKeys)
                {
                    if (index >= 0)
                    {
                        // A false result means the insert was refused, and the message tells the
                        // user the stock is already in their list.
                        bool result = remoting.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, securityId, securityName, (int)exchange);
                        if (result == false)
                        {
                            MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        }
                        else
                        {
                            DataTable dt;
                            DataRow dr;
                            // On success the shared list is rebuilt from the server's copy rather
                            // than appended to, so it matches the stored pool. Column 3 of each
                            // row supplies the exchange and column 1 the security ID. Unlike the
                            // menu action, this path shows no success message.
                            if (Custom.Data.DefineSecurityData == null)
                            {
                                Custom.Data.DefineSecurityData = new List<SecurityData>();
                                dt = remoting.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                foreach (DataRow drow in dt.Rows)
                                {
                                    dr = drow;
                                    Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                }
                            }
                            else
                            {
                                Custom.Data.DefineSecurityData.Clear();

                                dt = remoting.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                foreach (DataRow drow in dt.Rows)
                                {
                                    dr = drow;
                                    Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                }
                            }
                        }

                    }
                }
            });
        }


        /// <summary>
        /// Setting the show type also moves the strip back to its first item and first category
        /// item.
        /// </summary>
        public int JCategoryShowType
        {
            get { return jCategory.CategoryShowType; }
            set 
            { 
                jCategory.CategoryShowType = value;
                this.jCategory.SetCurrentItem(0);
                this.jCategory.SetCurrentCategoryItem(0);
            }
        }

        /// <summary>
        /// Gates all row tracking. While it is false, row enter, double-click and right-click leave
        /// the tracked fields unchanged, and double-click does not navigate.
        /// </summary>
        public bool IsRightButton
        {
            set { isRightButton = value; }
            get { return isRightButton; }
        }

        public MultiDataGridView GetMultiDataGridView
        {
            get
            {
                return this.multiDataGridView;
            }
        }


        /// <summary>
        /// The getter casts DataSource to DataView. It throws InvalidCastException if the grid is
        /// bound to anything else and returns null when DataSource is null.
        /// </summary>
        public DataView DV
        {
            get { return (DataView)this.multiDataGridView.DataSource; }

            set { this.multiDataGridView.DataSource = value; }
        }

        public DataGridViewColumnCollection Columns
        {
            get { return this.multiDataGridView.Columns; }
        }

        public DataGridViewAutoSizeColumnsMode ColumnMode
        {
            get { return this.multiDataGridView.AutoSizeColumnsMode; }
            set { this.multiDataGridView.AutoSizeColumnsMode = value; }
        }


        /// <summary>
        /// Always empties the menu first. With flag false the grid's context menu is left with no
        /// items; with true it gets three entries that act on the tracked security.
        /// </summary>
        public void InitContextMenuStrip(bool flag)
        {
            this.contextMenuStrip.Items.Clear();
            if (flag)
            {
                this.contextMenuStrip.Items.Add("行情", null, delegate(object sender, EventArgs e)
                {
                        // Each action makes the tracked security current before jumping, and does
                        // nothing if no row has been tracked yet.
                        if (index >= 0)
                        {
                            Custom.Data.SetCurrent(exchange, securityId);
                            linkController.JumpTo(FN.Real);
                        }
                });

                this.contextMenuStrip.Items.Add("个股资料", null, delegate(object sender, EventArgs e)
                {
                        if (index >= 0)
                        {
                            Custom.Data.SetCurrent(exchange, securityId);
                            this.linkController.JumpTo("Market", "StockF10");
                        }
                });

                // Same insert-and-reload steps as Alt+Insert, plus a confirmation message on
                // success.
                this.contextMenuStrip.Items.Add("加入到我的自选股", null, delegate(object sender, EventArgs e)
                {
                        if (index >= 0)
                        {
                            bool result = remoting.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, securityId, securityName, (int)exchange);
                            if (result == false)
                            {
                                MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                            }
                            else
                            {
                                DataTable dt;
                                DataRow dr;
                                if (Custom.Data.DefineSecurityData == null)
                                {
                                    Custom.Data.DefineSecurityData = new List<SecurityData>();
                                    dt = remoting.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                    foreach (DataRow drow in dt.Rows)
                                    {
                                        dr = drow;
                                        Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                    }
                                }
                                else
                                {
                                    Custom.Data.DefineSecurityData.Clear();

                                    dt = remoting.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                    foreach (DataRow drow in dt.Rows)
                                    {
                                        dr = drow;
                                        Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                                    }
                                }
                                MessageBox.Show("成功加入自选股");
                            }

                        }
                });
            }
        }


        private void multiDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (isRightButton == true)
            {
                // The index is taken even when the cells are null. The security fields are
                // replaced only when both the ID and exchange cells hold values.
                index = e.RowIndex;
                object o1 = multiDataGridView.Rows[e.RowIndex].Cells[0].Value;
                object o2 = multiDataGridView.Rows[e.RowIndex].Cells[1].Value;
                if (o1 != DBNull.Value && o2 != DBNull.Value && o1 != null && o2 != null)
                {
                    securityId = Convert.ToString(o1);
                    securityName = multiDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    // Convert.ToByte throws if the exchange cell holds a number outside 0–255 or
                    // non-numeric text.
                    exchange = Convert.ToByte(o2);
                }
            }
        }

        private void multiDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && isRightButton==true)
            {
                object o1 = multiDataGridView.Rows[e.RowIndex].Cells[0].Value;
                object o2 = multiDataGridView.Rows[e.RowIndex].Cells[1].Value;
                if (o1 != DBNull.Value && o2 != DBNull.Value && o1 != null && o2 != null)
                {
                    securityId = Convert.ToString(o1);
                    securityName=multiDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    exchange = Convert.ToByte(o2);
                }
                // When the cells were null, the fields still hold the last tracked security, and
                // that one is made current.
                Custom.Data.SetCurrent(exchange, securityId);
                linkController.JumpTo(FN.KLine);
            }
        }

        private void multiDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0 && isRightButton==true)
                {
                    // Selecting the row on right mouse-down lines up the highlighted row with the
                    // fields the menu will use. The index is not set here, so menu actions still
                    // need an earlier RowEnter.
                    multiDataGridView.ClearSelection();
                    multiDataGridView.Rows[e.RowIndex].Selected = true;
                    object o1 = multiDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    object o2 = multiDataGridView.Rows[e.RowIndex].Cells[1].Value;
                    if (o1 != DBNull.Value && o2 != DBNull.Value && o1 != null && o2 != null)
                    {
                        securityId = Convert.ToString(o1);
                        securityName = multiDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                        exchange = Convert.ToByte(o2);
                    }
                }
            }
        }
    }
}
