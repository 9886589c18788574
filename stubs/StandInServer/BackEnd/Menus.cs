// Stand-in for the back-end's menu services: IMainMenu (the main menu, schema "大博弈"),
// IQuoteMarket (schema "Market") and IToolStrip (toolbar groups), read from nodes.csv and
// toolstrip.csv. The other navigation schemas are served by their own services through Nodes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRITEZA.RENRILIN.Remoting;

namespace StandInServer.BackEnd
{
    public class Menus : Served, IMainMenu, IQuoteMarket, IToolStrip
    {
        public Menus(Db db) : base(db) { }

        /// <summary>
        /// The nodes of a navigation schema in file order; top-level nodes have an empty ParentId.
        /// </summary>
        public static List<T> Nodes<T>(Db db, string schema) where T : NavigationNode, new()
        {
            List<T> nodes = new List<T>();
            foreach (DataRow row in db.Rows("nodes").Where(r => (string)r["schema"] == schema))
            {
                T node = new T();
                node.NodeId = (string)row["id"];
                node.ParentId = (string)row["parent"];
                node.Name = (string)row["name"];
                node.IsLeafNode = (bool)row["leaf"];
                node.TargetType = (NavigationTargetType)Enum.Parse(typeof(NavigationTargetType), (string)row["type"]);
                node.TargetId = (string)row["target"];
                node.TargetParameter = (string)row["parameter"];
                MainMenuNode menu = node as MainMenuNode;
                if (menu != null)
                {
                    menu.ImageId = (string)row["image"];
                    menu.CommandName = (string)row["command"];
                }
                SchemaNode schemaNode = node as SchemaNode;
                if (schemaNode != null)
                {
                    schemaNode.Description = (string)row["description"];
                }
                nodes.Add(node);
            }
            return nodes;
        }

        public IList<MainMenuNode> GetAllNodes(int productId, int appTypeId)
        {
            return Nodes<MainMenuNode>(db, "大博弈");
        }

        IList<QuoteNode> IQuoteMarket.GetAllNodes(int productId, int appTypeId)
        {
            return Nodes<QuoteNode>(db, "Market");
        }

        public IList<ToolStripNode> GetNodeByGroupId(string groupId, int productId, int appTypeId)
        {
            return db.Rows("toolstrip").Where(r => (string)r["group"] == groupId).Select(r => new ToolStripNode
            {
                NodeId = (string)r["id"],
                MenuId = (string)r["menu"],
                ItemName = (string)r["name"],
                Id = (string)r["icon"],
                ToolTip = (string)r["tooltip"],
                CommandName = (string)r["command"]
            }).ToList();
        }

        public IList<MainMenuNode> GetRootNodes() { throw NotServed(); }
        public IList<MainMenuNode> GetAllNodes() { throw NotServed(); }
        public MainMenuNode GetMainMenuNode(string nodeId) { throw NotServed(); }
        public IList<MainMenuNode> GetChildNodes(string nodeId) { throw NotServed(); }
        IList<QuoteNode> IQuoteMarket.GetAllNodes() { throw NotServed(); }
        public QuoteNode GetQuoteNode(string nodeId) { throw NotServed(); }
        IList<ToolStripNode> IToolStrip.GetAllNodes() { throw NotServed(); }
        public IList<ToolStripNode> GetNodeByGroupId(string groupId) { throw NotServed(); }
    }
}
