/*
 * Shows a read-only, single-select list of securities keyed by an exchange byte and an ID. The
 * rows live in a DataTable behind a DataView sorted by exchange and then ID. Callers fill the list
 * through the Add overloads, which look up each symbol in Custom.Data, and read it back through
 * GetIDs or CurrentSecurityID. Pressing Enter or double-clicking raises SecurityIDSelected with a
 * fresh SecurityData built from the focused row. The view is created in OnLoad, so members that
 * use it need the control to have loaded first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    public partial class JSecurityIDs : JUserControl
    {
        /// <summary>
        /// Set once in OnLoad. Because it sorts by exchange and then id, the grid's row order
        /// follows that sort rather than the order of insertion.
        /// </summary>
        private DataView dv = null;

        public JSecurityIDs()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DataTable dt = new DataTable();
            dt.Columns.Add("exchange", typeof(byte));
            dt.Columns.Add("id");
            dt.Columns.Add("symbol");
            // Rows that AddNew adds take their sorted place once EndEdit commits them. For
            // example, adding (2, "600000") and then (1, "000001") lists the exchange-1 row first.
            dv = new DataView(dt, null, "exchange,id", DataViewRowState.CurrentRows);

            lstSecurityIDs.DataSource = dv;
            // The exchange column stays in the table for CurrentSecurityID and GetIDs but is
            // hidden, so the grid shows only id and symbol.
            lstSecurityIDs.Columns["exchange"].Visible = false;
            lstSecurityIDs.Columns["id"].Width = 50;
        }

        private EventHandler<JEventArgs<SecurityData>> securityIDSelected;
        /// <summary>
        /// SecurityData by Double-Click or Enter Key
        /// </summary>
        public event EventHandler<JEventArgs<SecurityData>> SecurityIDSelected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { securityIDSelected += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { securityIDSelected -= value; }
        }
        /// <summary>
        /// 获取数量
        /// </summary>
        public int RecordCount { get { return dv.Count; } }
        /// <summary>
        /// 获取焦点SecurityData，字段形式：exchange,id
        /// </summary>
        public SecurityData CurrentSecurityID
        {
            get
            {
                // With no current row, the property returns exchange 0 and an empty ID, which
                // RegisterSecurityIDSelected tests through IsEmpty before raising the event.
                SecurityData current = new SecurityData(0, string.Empty);

                DataRowView selectedRow = lstSecurityIDs.CurrentRow == null ? null : lstSecurityIDs.CurrentRow.DataBoundItem as DataRowView;
                if (selectedRow != null)
                {
                    // The exchange column is typed byte, so this unboxing cast matches the stored
                    // type.
                    current.SecurityExchange = (byte)selectedRow["exchange"];
                    current.SecurityID = selectedRow["id"] as string;
                }

                return current;
            }
        }
        /// <summary>
        /// 列出SecurityDatas
        /// </summary>
        public IList<SecurityData> GetIDs()
        {
            List<SecurityData> list = new List<SecurityData>();

            // Enumerates in the view's sort order and leaves out rows removed by Delete, because
            // the view holds only current rows.
            foreach (DataRowView dataRow in dv)
            {
                list.Add(new SecurityData((byte)dataRow["exchange"], dataRow["id"] as string));
            }

            return list;
        }
        /// <summary>
        /// 添加SecurityData
        /// </summary>
        /// <param name="ids"></param>
        public void Add(IList<SecurityData> ids)
        {
            foreach (SecurityData id in ids)
            {
                Add(id);
            }
        }
        /// <summary>
        /// 添加SecurityData
        /// </summary>
        /// <param name="pk"></param>
        public void Add(SecurityData pk)
        {
            Add(pk.SecurityExchange, pk.SecurityID);
        }
        /// <summary>
        /// 添加SecurityData
        /// </summary>
        /// <param name="securityExchange"></param>
        /// <param name="securityID"></param>
        public void Add(byte securityExchange, string securityID)
        {
            DataRowView addedRow = dv.AddNew();
            addedRow["exchange"] = securityExchange;
            addedRow["id"] = securityID;
            // The symbol comes from the static info of the given exchange and ID. No duplicate
            // check is made, so adding the same pair twice gives two rows.
            addedRow["symbol"] = Custom.Data[securityExchange].StaticInfoList[securityID].Symbol;
            addedRow.EndEdit();
        }
        /// <summary>
        /// 删除当前光标对应的股票
        /// </summary>
        public void Delete()
        {
            if (dv.Count > 0)
            {
                // Removes the row under the grid's cursor. Once it drops out of the view, the row
                // the grid moves to is highlighted.
                DataRowView currentRow = lstSecurityIDs.CurrentRow.DataBoundItem as DataRowView;
                currentRow.Delete();
                currentRow.EndEdit();
                if (lstSecurityIDs.CurrentRow != null)
                {
                    lstSecurityIDs.CurrentRow.Selected = true;
                }
            }
        }
        /// <summary>
        /// 清空所有内容，慎用
        /// </summary>
        public void Clear()
        {
            // Clearing Rows removes every row outright, and AcceptChanges leaves the table with no
            // pending changes, unlike Delete, which marks a single row.
            dv.Table.Rows.Clear();
            dv.Table.AcceptChanges();
        }

        private void RegisterSecurityIDSelected()
        {
            if (!CurrentSecurityID.IsEmpty)
            {
                if (securityIDSelected != null)
                {
                    // Handlers receive the grid as sender, not this control, and get a new
                    // SecurityData copied from the focused row.
                    securityIDSelected(lstSecurityIDs,
                        new JEventArgs<SecurityData>(
                            new SecurityData(CurrentSecurityID.SecurityExchange, CurrentSecurityID.SecurityID)));
                }
            }
        }

        private void lstSecurityIDs_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            switch (c)
            {
                // Only Enter is handled; every other key falls through with no effect.
                case (char)Keys.Enter:
                    RegisterSecurityIDSelected();
                    return;
            }
        }

        private void lstSecurityIDs_DoubleClick(object sender, EventArgs e)
        {
            RegisterSecurityIDSelected();
        }
    }
}
