/*
 * Lists the market groups the current security belongs to, each with its parent group's name and
 * the number of securities mapped to it, and lets a double-click open that group. On load it reads
 * the group tree and the security-to-group mapping, then matches the current security's group IDs
 * against the tree. Each group found is stored in its row's Tag, which the double-click handler
 * reads back to build the navigation arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    public partial class GroupsOfStock : UserControl
    {
        public event EventHandler<CategoryItemArgs> OnShowStockOfGroup = null;
        private LinkController linkController = null;

        public LinkController LinkController
        {
            get { return linkController; }
            set { linkController = value; }
        }

        public GroupsOfStock()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // With single selection, SelectedItems holds at most one row, and the double-click
            // handler reads it as element 0.
            this.jListView1.MultiSelect = false;

            string securityId = Custom.Data.SecurityID;
            byte exchange = Custom.Data.SecurityExchange;
            string name = Custom.Data.SED.CurrentStaticInfo.Symbol;
            SecurityData security = new SecurityData(exchange, securityId);

            // The tree view is never shown; StockGroup needs a node collection to load into, and
            // here it is used only for lookups by ID.
            TreeView treeView = new TreeView();
            byte[] plateBuffer = KLineDataManager.ReadPlateGroup(ZLibCommon.Output);
            StockGroupMapping mapping = KLineDataManager.ReadStockGroupMapping(ZLibCommon.Output);
            StockGroupMappingItem item = mapping[exchange, securityId];

            // If the group buffer is null or the security has no mapping entry, the list stays
            // empty.
            if (plateBuffer != null && null != item)
            {
                StockGroup plateGroup = new StockGroup(treeView.Nodes);
                int start = 0;
                plateGroup.Load(plateBuffer, ref start);
                foreach (int groupID in item.GroupIDs)
                {
                    StockGroupItem groupItem = plateGroup.FindStockGroupItem(groupID);
                    // Group IDs not present in the loaded tree are skipped and get no row.
                    if (groupItem != null)//就是这种板块
                    {
                        int stockNum = 0;//板块中有多少股票
                        ListViewItem listItem = this.jListView1.Items.Add(groupItem.Name);
                        listItem.Tag = groupItem;
                        StockGroupItem parentItem = plateGroup.FindStockGroupItem(groupItem.ParentId);
                        if (null != parentItem)
                        {
                            listItem.SubItems.Add(parentItem.Name);
                        }

                        // The count is taken over every security's mapping entry: if three entries
                        // list this group ID, the row shows 3, and an entry listing the ID twice
                        // counts twice.
                        IList<StockGroupMappingItem> mappingItems = mapping.Items;
                        foreach (StockGroupMappingItem item1 in mappingItems)
                        {
                            foreach (int id in item1.GroupIDs)
                            {
                                if (id == groupID)
                                {
                                    stockNum++;
                                }
                            }
                        }
                        listItem.SubItems.Add(stockNum.ToString());
                    }
                }
            }
        }

        private void jListView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListView.SelectedListViewItemCollection collItems = jListView1.SelectedItems;
            if (null != collItems && collItems.Count > 0)
            {
                ListViewItem listItem = collItems[0];
                StockGroupItem item = listItem.Tag as StockGroupItem;
                // The title is saved before the subscriber check, so it is stored even when no
                // handler is attached and no navigation happens.
                Common.CustomConfig.ReportTitelMessage = item.Name;
                Config.Save();
                if (null != OnShowStockOfGroup)
                {
                    CategoryItemArgs args = new CategoryItemArgs(0, CategoryType.StockPlateGroup, item.ID);
                    args.StockName = item.Name;
                    // The F6 switch runs before the group jump, and subscribers are notified only
                    // after both navigation calls.
                    linkController.QuickTo(Fn.F6);
                    linkController.JumpToGroup(args);//jump to the selected group
                    OnShowStockOfGroup(this, args);
                }
            }
        }
    }
}
