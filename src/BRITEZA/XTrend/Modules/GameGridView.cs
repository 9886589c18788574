/*
 * Shows a grid bound to a DataView and tracks the row the user enters, which drives every
 * context-menu action. Entering a row stores its index and builds a SecurityData from
 * Const.ExchangeOfSHA and the text of cell 2, then passes it to Custom.Data.SetCurrent. The menu
 * actions then act on that row: they stamp a drop time into cell 4, delete dropped rows from the
 * table behind the grid, raise events for the host, or collect securities into SDS. The designer
 * creates an empty menu, so InitContextMenuStrip must be called before right-clicking shows any
 * items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using static BRITEZA.XTrend.Common.Custom;

namespace BRITEZA.XTrend.Modules
{
    public partial class GameGridView : UserControl
    {
        /// <summary>
        /// Raised by menu items for the host to handle; ToMinute passes the clicked menu item as
        /// sender, while ToF10 and ToGraphic pass this control.
        /// </summary>
        public event EventHandler ToGraphic = null;
        public event EventHandler ToMinute = null;
        public event EventHandler ToF10 = null;

        /// <summary>
        /// Replaced on each RowEnter; index stays -1 until the first row is entered, and the menu
        /// actions return early while it is -1.
        /// </summary>
        private SecurityData sd = null;
        /// <summary>
        /// Created on the first CompareIndex call, so SDS returns null until a security has been
        /// added for comparison.
        /// </summary>
        private List<SecurityData> sds = null;
        private int index = -1;

        #region 公共属性

        /// <summary>
        /// The getter casts DataSource directly, so a bound source that is not a DataView throws
        /// InvalidCastException.
        /// </summary>
        public DataView DV
        {
            get { return (DataView)jDataGridView.DataSource; }
            set { jDataGridView.DataSource = value; }
        }

        public DataGridViewAutoSizeColumnsMode ColumnMode
        {
            get { return jDataGridView.AutoSizeColumnsMode; }
            set { jDataGridView.AutoSizeColumnsMode = value; }
        }

        public SecurityData SD
        {
            get { return sd; }
        }

        public List<SecurityData> SDS
        {
            get { return sds; }
        }

        #endregion

        #region 构造函数

        public GameGridView()
        {
            InitializeComponent();
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// Clearing first keeps repeated calls from stacking duplicate items; Personal puts its
        /// three edit items ahead of the five items every type gets.
        /// </summary>
        public void InitContextMenuStrip(GameRightButtonType gameRightButton)
        {
            contextMenuStrip.Items.Clear();

            if (gameRightButton == GameRightButtonType.Personal)
            {
                contextMenuStrip.Items.Add("剔除", null, (sender, e) =>
                {
                    RemoveStock();
                });

                contextMenuStrip.Items.Add("清理", null, (sender, e) =>
                {
                    DeleteStock();
                });

                contextMenuStrip.Items.Add("全部清理", null, (sender, e) =>
                {
                    DeleteAll();
                });
            }

            contextMenuStrip.Items.Add("行情", null, (sender, e) =>
            {
                if (null != ToMinute) { ToMinute(sender, EventArgs.Empty); }
            });
            contextMenuStrip.Items.Add("公告", null, (sender, e) =>
            {
                MessageBox.Show("公告");
            });
            contextMenuStrip.Items.Add("点评", null, (sender, e) =>
            {
                MessageBox.Show("点评");
            });
            contextMenuStrip.Items.Add("个股资料", null, (sender, e) =>
            {
                if (null != ToF10) { ToF10(this, EventArgs.Empty); }
            });
            contextMenuStrip.Items.Add("加入收益率比较", null, (sender, e) =>
            {
                CompareIndex();
            });
        }

        #endregion

        #region 私有方法

        private void jDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            index = e.RowIndex;

            // The exchange is always Const.ExchangeOfSHA, whatever the row holds; only the code
            // comes from the row.
            sd = new SecurityData(Const.ExchangeOfSHA, jDataGridView.Rows[index].Cells[2].Value.ToString());

            BRITEZA.XTrend.Common.Custom.Data.SetCurrent(sd.SecurityExchange, sd.SecurityID);
        }

        /// <summary>
        /// 剔除股票
        /// </summary>        
        private void RemoveStock()
        {
            if (index == -1) { return; }
            // Cell 4 holds the drop time; DeleteStock only clears rows where this cell is set to
            // something other than DBNull or DateTime.MinValue.
            jDataGridView.Rows[index].Cells[4].Value = DateTime.Now;
        }

        /// <summary>
        /// 清理股票
        /// </summary>        
        private void DeleteStock()
        {
            if (index == -1) { return; }

            // A cell that is DBNull or converts to DateTime.MinValue counts as not yet dropped, and only
            // dropped rows may be cleared.
            if (!Convert.IsDBNull(jDataGridView.Rows[index].Cells[4].Value) && Convert.ToDateTime(jDataGridView.Rows[index].Cells[4].Value) != DateTime.MinValue)
            {
                if (MessageBox.Show("你真的要清理选中的记录吗？", "确认清理", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Removes the DataRow from the table behind DV, so the row leaves the data as
                    // well as the grid.
                    DV.Table.Rows.Remove(((DataRowView)jDataGridView.Rows[index].DataBoundItem).Row);
                }
            }
            else
            {
                MessageBox.Show("你需要先剔除该只股票！", "确认清理", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// 清理股票
        /// </summary>        
        private void DeleteAll()
        {
            if (MessageBox.Show("你真的要清理所有选中的记录吗？", "确认清理", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                foreach (DataGridViewRow l_dgvr in jDataGridView.Rows)
                {
                    if (!Convert.IsDBNull(l_dgvr.Cells[4].Value) && Convert.ToDateTime(l_dgvr.Cells[4].Value) != DateTime.MinValue)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 综合收益比较走势
        /// </summary>
        private void CompareIndex()
        {
            if (index == -1) { return; }

            // Nothing is collected unless a ToGraphic handler is attached and a row has been
            // entered.
            if (null != ToGraphic && null != sd)
            {
                if(null == sds) { sds = new List<SecurityData>(); }

                // Matching on exchange and ID keeps each security in the list once; comparing the
                // same row twice gives ret 0 the second time, so nothing is added and no event
                // fires.
                int ret = sds.FindIndex(s => (s.SecurityExchange.Equals(sd.SecurityExchange) && s.SecurityID.Equals(sd.SecurityID)));
                if (ret == -1)
                {
                    sds.Add(sd);
                    ToGraphic(this, System.EventArgs.Empty);
                }
            }
        }

        #endregion

    }
}
