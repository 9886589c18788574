/*
 * Fills a tree with three category nodes for price, normal and volume guides. Each category lists
 * the guide types that Guide.GetTypes returns for that target and whose created instance has
 * GuideVisible set. Leaf nodes carry their Type in Tag. Selecting a leaf raises GuideSelected with
 * the type's full name, and a double-click raises GuideDobuleClick with GuideTypeName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    public partial class GuideTypeList : JUserControl
    {
        public event EventHandler<JEventArgs<string>> GuideSelected;

        public event EventHandler<JEventArgs<string>> GuideDobuleClick;

        public GuideTypeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the full type name only for a selected node that has a parent, which in this
        /// tree is a guide leaf. With a category node selected, or no selection, it returns an
        /// empty string and never null.
        /// </summary>
        public string GuideTypeName
        {
            get
            {
                if (tvwGuideTypes.SelectedNode != null && tvwGuideTypes.SelectedNode.Parent != null)
                {
                    return ((Type)tvwGuideTypes.SelectedNode.Tag).FullName;
                }
                return string.Empty;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            IList<Type> priceTypes = Guide.GetTypes(GuideTargetType.Price);
            IList<Type> normalTypes = Guide.GetTypes(GuideTargetType.Normal);
            IList<Type> volumeTypes = Guide.GetTypes(GuideTargetType.Volume);

            TreeNode priceNode = new TreeNode();
            priceNode.Text = "价格指标";
            TreeNode normalNode = new TreeNode();
            normalNode.Text = "指标";
            TreeNode volumeNode = new TreeNode();
            volumeNode.Text = "成交量指标";
            tvwGuideTypes.Nodes.Add(priceNode);
            tvwGuideTypes.Nodes.Add(normalNode);
            tvwGuideTypes.Nodes.Add(volumeNode);

            AddGuideNodes(priceNode, priceTypes);
            AddGuideNodes(normalNode, normalTypes);
            AddGuideNodes(volumeNode, volumeTypes);

            tvwGuideTypes.ExpandAll();
        }

        private static void AddGuideNodes(TreeNode parentNode, IList<Type> guideTypes)
        {
            foreach (Type guideType in guideTypes)
            {
                // A guide instance is created for each type just to read GuideVisible and
                // Description. The node text is the short type name, a space, then the
                // description.
                Guide guide = Guide.Create(guideType.FullName);
                if (guide.GuideVisible)
                {
                    TreeNode node = new TreeNode();
                    node.Tag = guideType;
                    node.Text = string.Format("{0} {1}", guideType.Name, guide.Description);
                    parentNode.Nodes.Add(node);
                }
            }
        }

        private void tvwGuideTypes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (GuideSelected != null)
            {
                // Category nodes have no Tag, so selecting one raises nothing.
                if (e.Node.Tag != null)
                {
                    Type guideType = e.Node.Tag as Type;
                    GuideSelected(sender, new JEventArgs<string>(guideType.FullName));
                }
            }
        }

        private void tvwGuideTypes_DoubleClick(object sender, EventArgs e)
        {
            if (GuideDobuleClick != null)
            {
                if (GuideTypeName != null)
                {
                    GuideDobuleClick(sender, new JEventArgs<string>(GuideTypeName));
                }
            }
        }
    }
}
