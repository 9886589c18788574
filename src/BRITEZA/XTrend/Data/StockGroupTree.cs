/*
 * Reads the system group list from a binary blob and, when given a tree node collection, mirrors
 * it as a tree whose nodes carry each StockGroupItem in Tag. Load advances the caller's index,
 * fills the flat list, then rebuilds the tree; the Find methods search the flat list by ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 一个系统板块：编号、上级板块编号（第一层为 0）和名称
    /// </summary>
    public class StockGroupItem
    {
        private int id;
        private int parentId;
        private string name = string.Empty;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public int ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// 系统板块树（Data\PlateGroup.db 解压后的内容），读入时同时建成树节点（节点 Tag 为板块）。
    /// Load 读：板块数 int，每个板块为编号 int、上级编号 int、名称 32字节(UTF-16，16字符，\0 补齐)。
    /// </summary>
    public class StockGroup
    {
        /// <summary>
        /// May be null, in which case only the flat list is kept.
        /// </summary>
        private TreeNodeCollection nodes;
        private List<StockGroupItem> items = new List<StockGroupItem>();

        public StockGroup(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public IList<StockGroupItem> Items
        {
            get { return items; }
        }

        public void Load(byte[] blob, ref int index)
        {
            // Replaces earlier items so repeated loads do not accumulate.
            items.Clear();
            int count = BitConverter.ToInt32(blob, index);
            index += 4;
            for (int i = 0; i < count; i++)
            {
                StockGroupItem item = new StockGroupItem();
                item.ID = BitConverter.ToInt32(blob, index);
                item.ParentId = BitConverter.ToInt32(blob, index + 4);
                item.Name = Encoding.Unicode.GetString(blob, index + 8, 32).TrimEnd('\0');
                // Each record is 40 bytes: 4 for the ID, 4 for the parent ID and 32 for the name.
                index += 40;
                items.Add(item);
            }
            BuildNodes();
        }

        /// <summary>
        /// 按上下级建树：上级不在表中的板块放在第一层
        /// </summary>
        private void BuildNodes()
        {
            if (nodes == null) return;
            // Removes every existing node before rebuilding.
            nodes.Clear();
            // All nodes are made first, so a child can be attached even when its parent comes
            // later in the list.
            Dictionary<int, TreeNode> byId = new Dictionary<int, TreeNode>();
            foreach (StockGroupItem item in items)
            {
                TreeNode node = new TreeNode(item.Name);
                node.Tag = item;
                byId[item.ID] = node;
            }
            foreach (StockGroupItem item in items)
            {
                TreeNode parent;
                // An item naming itself as parent, or naming a parent ID not in the list such as
                // 0, goes to the top level.
                if (item.ParentId != item.ID && byId.TryGetValue(item.ParentId, out parent))
                    parent.Nodes.Add(byId[item.ID]);
                else
                    nodes.Add(byId[item.ID]);
            }
        }

        /// <summary>
        /// 按编号取板块，没有时为 null
        /// </summary>
        public StockGroupItem FindStockGroupItem(int id)
        {
            // Linear search; the first item with that ID is returned.
            return items.Find(delegate(StockGroupItem i) { return i.ID == id; });
        }

        /// <summary>
        /// 板块的上级板块，没有时为 null
        /// </summary>
        public StockGroupItem FindParentStockGroupItem(int id)
        {
            StockGroupItem item = FindStockGroupItem(id);
            // Null both for an unknown ID and for a group whose parent ID matches no item.
            return item == null ? null : FindStockGroupItem(item.ParentId);
        }
    }
}
