/*
 * Provides WinForms list controls for picking securities and stock groups. JSecurityIDsList fills
 * a details ListView with one row per security and keeps the SecurityData in each item's Tag, so
 * selections read back the objects themselves. UserSecurityIDsList adds reading all rows,
 * appending, removing the selected rows and clearing. UserStockGroup lists group names from a
 * UserDefinedStockGroup, loading it when assigned, and resolves the selected name back to a group
 * through its indexer. JStockGroup builds a TreeView from the plate-group buffer and reports the
 * selected node's Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 证券列表：每行一只证券（代码、名称），可多选，双击一行发出 ItemDoubleClick。
    /// </summary>
    public class JSecurityIDsList : JUserControl
    {
        /// <summary>
        /// 列表。
        /// </summary>
        protected ListView listView = new ListView();

        /// <summary>
        /// 双击了一行。
        /// </summary>
        public event EventHandler ItemDoubleClick;

        public JSecurityIDsList()
        {
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.MultiSelect = true;
            listView.Columns.Add("代码", 60);
            listView.Columns.Add("名称", 80);
            // Re-raises the list's double-click as ItemDoubleClick with this control as sender, so
            // handlers can read SeleteStocks from it.
            listView.DoubleClick += delegate(object sender, EventArgs e)
            {
                if (ItemDoubleClick != null)
                    ItemDoubleClick(this, e);
            };
            this.Controls.Add(listView);
        }

        /// <summary>
        /// 选中的证券；没有选中时为 null。
        /// </summary>
        public List<SecurityData> SeleteStocks
        {
            get
            {
                // Returns null rather than an empty list when nothing is selected, so callers must
                // check for null.
                if (listView.SelectedItems.Count == 0)
                    return null;
                List<SecurityData> stocks = new List<SecurityData>();
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    // The cast relies on each item's Tag being a SecurityData, which holds for
                    // items added through AppendStocks.
                    stocks.Add((SecurityData)item.Tag);
                }
                return stocks;
            }
        }

        /// <summary>
        /// 列表换成这些证券。
        /// </summary>
        public void AddStocks(List<SecurityData> stocks)
        {
            // BeginUpdate and EndUpdate suspend repainting while the whole list is replaced.
            listView.BeginUpdate();
            listView.Items.Clear();
            // A null list leaves the view empty after the clear.
            AppendStocks(stocks);
            listView.EndUpdate();
        }

        /// <summary>
        /// 在列表末尾加上这些证券。
        /// </summary>
        protected void AppendStocks(IEnumerable<SecurityData> stocks)
        {
            if (stocks == null)
                return;
            foreach (SecurityData stock in stocks)
            {
                // The code goes in the first column and the name in the second subitem, matching
                // the column order set in the constructor.
                ListViewItem item = new ListViewItem(stock.SecurityID);
                item.SubItems.Add(GetSymbol(stock));
                item.Tag = stock;
                listView.Items.Add(item);
            }
        }

        private static string GetSymbol(SecurityData stock)
        {
            try
            {
                // Any exception during the lookup, such as a missing exchange or security key,
                // yields an empty name instead of failing the whole fill.
                return Data[stock.SecurityExchange].StaticInfoList[stock.SecurityID].Symbol;
            }
            catch (Exception)
            {
                // 静态信息里没有这只证券（如已下市）时只列代码
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// 自定义板块的证券列表：除选取外，还可列出全部、追加、删去选中的和清空。
    /// </summary>
    public class UserSecurityIDsList : JSecurityIDsList
    {
        /// <summary>
        /// 是否可多选。
        /// </summary>
        public bool MultibleSelect
        {
            // With this turned off, SeleteStocks returns at most one security.
            get { return listView.MultiSelect; }
            set { listView.MultiSelect = value; }
        }

        /// <summary>
        /// 列表中的全部证券（新表）。
        /// </summary>
        public List<SecurityData> AllStocks
        {
            get
            {
                // Builds a new list on each call, so changing it doesn't alter the view.
                List<SecurityData> stocks = new List<SecurityData>();
                foreach (ListViewItem item in listView.Items)
                {
                    stocks.Add((SecurityData)item.Tag);
                }
                return stocks;
            }
        }

        /// <summary>
        /// 在列表末尾加上这些证券。
        /// </summary>
        public void ReloadStocks(List<SecurityData> stocks)
        {
            // Unlike AddStocks, existing rows are kept, so the same security can appear twice.
            AppendStocks(stocks);
        }

        /// <summary>
        /// 删去选中的证券。
        /// </summary>
        public void DeleteStocks()
        {
            // The selection is copied into a new list first, because removing items while
            // enumerating SelectedItems directly would change that collection mid-loop.
            foreach (ListViewItem item in new List<ListViewItem>(SelectedItems()))
            {
                listView.Items.Remove(item);
            }
        }

        /// <summary>
        /// 清空列表。
        /// </summary>
        public void DeleteAllStocks()
        {
            listView.Items.Clear();
        }

        private IEnumerable<ListViewItem> SelectedItems()
        {
            foreach (ListViewItem item in listView.SelectedItems)
            {
                yield return item;
            }
        }
    }

    /// <summary>
    /// 自定义板块列表：列出 UStockGroup 中的板块名称，选中一个时发出 UserStockGroupItemChanged。
    /// </summary>
    public class UserStockGroup : JUserControl
    {
        private ListBox listBox = new ListBox();
        /// <summary>
        /// Stays null until UStockGroup is set; every member checks it and then either does
        /// nothing, returns null or returns an empty list.
        /// </summary>
        private UserDefinedStockGroup uStockGroup = null;

        /// <summary>
        /// 选中的板块变了（没有选中时为 null）。
        /// </summary>
        public event EventHandler<JEventArgs<UserDefinedStockGroupItem>> UserStockGroupItemChanged;

        public UserStockGroup()
        {
            listBox.Dock = DockStyle.Fill;
            listBox.IntegralHeight = false;
            // The argument is looked up from the selection when the event fires, so it is null
            // when nothing is selected.
            listBox.SelectedIndexChanged += delegate(object sender, EventArgs e)
            {
                if (UserStockGroupItemChanged != null)
                    UserStockGroupItemChanged(this, new JEventArgs<UserDefinedStockGroupItem>(SeletedGroup));
            };
            this.Controls.Add(listBox);
        }

        /// <summary>
        /// 自定义板块；设置时从文件读入并列出各板块。
        /// </summary>
        public UserDefinedStockGroup UStockGroup
        {
            get { return uStockGroup; }
            set
            {
                // Setting the property reloads the group from XML each time, even for the same
                // object, and rebuilds the list from its name list.
                uStockGroup = value;
                listBox.Items.Clear();
                if (uStockGroup != null)
                {
                    uStockGroup.LoadFromXml();
                    foreach (string name in uStockGroup.StockGroupNameList)
                    {
                        listBox.Items.Add(name);
                    }
                }
            }
        }

        /// <summary>
        /// 选中的板块；没有选中时为 null。
        /// </summary>
        public UserDefinedStockGroupItem SeletedGroup
        {
            get
            {
                if (uStockGroup == null || listBox.SelectedItem == null)
                    return null;
                // The selected name serves as the key into the group's indexer.
                return uStockGroup[(string)listBox.SelectedItem];
            }
        }

        /// <summary>
        /// 全部板块的名称。
        /// </summary>
        public IList<string> AllGroups
        {
            get { return uStockGroup == null ? new List<string>() : uStockGroup.StockGroupNameList; }
        }

        /// <summary>
        /// 新建板块并选中它。
        /// </summary>
        public void AddGroup(string name)
        {
            if (uStockGroup == null)
                return;
            uStockGroup.AddGroup(name);
            // The name is added to the list box only once, even when AddGroup is called with an
            // existing name; selecting it then raises UserStockGroupItemChanged if the selection
            // changes.
            if (!listBox.Items.Contains(name))
                listBox.Items.Add(name);
            listBox.SelectedItem = name;
        }

        /// <summary>
        /// 删去选中的板块。
        /// </summary>
        public void DeleteGroup()
        {
            if (uStockGroup == null || listBox.SelectedItem == null)
                return;
            string name = (string)listBox.SelectedItem;
            // The name is read before removal because it is needed for both the group and the list
            // box.
            uStockGroup.DeleteGroup(name);
            listBox.Items.Remove(name);
        }
    }
}

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 系统板块树：Create 读入板块数据并列出，选中一个板块时发出 StockGroupChanged（选中的不是板块时为 null）。
    /// </summary>
    public class JStockGroup : JUserControl
    {
        private TreeView treeView = new TreeView();

        /// <summary>
        /// 选中的板块变了。
        /// </summary>
        public event EventHandler<JEventArgs<StockGroupItem>> StockGroupChanged;

        public JStockGroup()
        {
            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.AfterSelect += delegate(object sender, TreeViewEventArgs e)
            {
                // A node whose Tag isn't a StockGroupItem produces a null argument.
                if (StockGroupChanged != null)
                    StockGroupChanged(this, new JEventArgs<StockGroupItem>(e.Node == null ? null : e.Node.Tag as StockGroupItem));
            };
            this.Controls.Add(treeView);
        }

        /// <summary>
        /// 读入板块数据（Data\PlateGroup.db）并建树；没有数据时树为空。
        /// </summary>
        public void Create()
        {
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            // When ReadPlateGroup returns null, the tree cleared above stays empty.
            byte[] buffer = KLineDataManager.ReadPlateGroup(BRITEZA.XTrend.Services.ZLibCommon.Output);
            if (buffer != null)
            {
                // index starts at 0 and is passed to Load by ref.
                int index = 0;
                new StockGroup(treeView.Nodes).Load(buffer, ref index);
            }
            treeView.EndUpdate();
        }
    }
}
