/*
 * Shows navigation nodes loaded by NavigationManage.LoadSchema in a tree, loaded either directly
 * or on a thread-pool thread, with the result passed back through BeginInvoke. Opening a node runs
 * its WorkItem command for command targets; other targets go to ViewController.Entry in
 * subWorkspace. EntryView may be called before the tree arrives; it then sets entryPending, and
 * Fill opens the entry once the nodes exist. The selecting flag keeps a selection made in code
 * from being opened by both AfterSelect and Select.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 导航树：BrowserView 左侧的栏目树，由后台的一个导航方案（Statistics、Game、NewsReading、
    /// Report、OrganizationResearch、Market）生成。点击叶节点在 subWorkspace 中打开其视图，
    /// 节点的参数随目标交给视图；命令节点执行其命令。
    /// </summary>
    [SmartPart]
    public class NaviView : UserControl
    {
        private TreeView tree = new TreeView();
        private ViewController viewController;
        private RemotingService remotingService;
        /// <summary>
        /// Set by the first Fill and never cleared, so later reloads do not delay EntryView.
        /// </summary>
        private bool loaded = false;
        private bool entryPending = false;
        private bool selecting = false;

        public NaviView()
        {
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
            this.Controls.Add(tree);
        }

        [CreateNew]
        public ViewController ViewController
        {
            set { viewController = value; }
        }

        [ServiceDependency]
        public RemotingService RemotingService
        {
            set { remotingService = value; }
        }

        /// <summary>
        /// 生成名为 schemaName 的导航方案的树；asyncNavi 为 true 时在后台线程取节点，取到后在界面线程生成。
        /// </summary>
        public void CreateNavigationTree(string schemaName, bool asyncNavi)
        {
            if (!asyncNavi)
            {
                Fill(NavigationManage.LoadSchema(schemaName, remotingService));
                return;
            }
            // 句柄要在界面线程上建立，后台线程才能把结果送回来。
            IntPtr handle = this.Handle;
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    // On failure the error is only logged; Fill never runs, loaded stays false,
                    // and a pending entry is not opened.
                    NavigationScheme scheme = NavigationManage.LoadSchema(schemaName, remotingService);
                    // BeginInvoke runs Fill on the UI thread, which owns the tree's controls.
                    this.BeginInvoke(new Action<NavigationScheme>(Fill), scheme);
                }
                catch (Exception e)
                {
                    Custom.Writelog(e.Message);
                }
            });
        }

        private void Fill(NavigationScheme scheme)
        {
            tree.BeginUpdate();
            // Clearing first makes a reload replace the tree; the previous selection is lost with
            // it.
            tree.Nodes.Clear();
            AddNodes(tree.Nodes, scheme);
            tree.ExpandAll();
            tree.EndUpdate();
            // Set after the nodes are in place, so the deferred EntryView below finds them.
            loaded = true;
            if (entryPending)
            {
                entryPending = false;
                // EntryView does not use its arguments, so passing null is enough.
                EntryView(null, null);
            }
        }

        private static void AddNodes(TreeNodeCollection nodes, NavigationItemBase parent)
        {
            foreach (NavigationItem item in parent.Items)
            {
                // NodeId is the node's key, which is what Nodes.Find in SelectNode searches by.
                TreeNode node = nodes.Add(item.NodeId, item.Name);
                node.Tag = item;
                node.ToolTipText = item.Description;
                // The recursion goes as deep as the scheme's nesting.
                AddNodes(node.Nodes, item);
            }
        }

        /// <summary>
        /// 打开当前选中的节点；未选中时选中第一个可打开的节点（选中即打开）。树还没取到时，取到后再打开。
        /// </summary>
        public void EntryView(object sender, EventArgs e)
        {
            if (!loaded)
            {
                entryPending = true;
                return;
            }
            if (tree.SelectedNode != null)
            {
                Open(tree.SelectedNode.Tag as NavigationItem);
                return;
            }
            // With nothing selected, the first node with a target is selected and opened; if no
            // node has one, nothing happens.
            Select(FindFirst(tree.Nodes));
        }

        /// <summary>
        /// 选中并打开编号为 nodeId 的节点；没有此节点时返回 false。
        /// </summary>
        public bool SelectNode(string nodeId)
        {
            // Searches all levels; if several nodes share the ID, the first match is used.
            TreeNode[] found = tree.Nodes.Find(nodeId, true);
            if (found.Length == 0)
            {
                return false;
            }
            Select(found[0]);
            return true;
        }

        /// <summary>
        /// 选中并打开节点。树不可见时（导航栏隐藏）选中不引发 AfterSelect，所以在此打开。
        /// </summary>
        private void Select(TreeNode node)
        {
            if (node == null)
            {
                return;
            }
            // The flag keeps AfterSelect, if raised, from opening the node; Open below then runs
            // exactly once whether or not the tree is visible.
            selecting = true;
            tree.SelectedNode = node;
            selecting = false;
            Open(node.Tag as NavigationItem);
        }

        private static TreeNode FindFirst(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                // A parent is checked before its children, so a grouping node with an empty target
                // is skipped and its first descendant with a target is returned; every Tag here is
                // a NavigationItem set by AddNodes.
                if (!((NavigationItem)node.Tag).Target.IsEmpty())
                {
                    return node;
                }
                TreeNode child = FindFirst(node.Nodes);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only selections made by the user open here; selections made in code are opened by
            // Select.
            if (!selecting)
            {
                Open(e.Node.Tag as NavigationItem);
            }
        }

        private void Open(NavigationItem item)
        {
            // Nodes with an empty target, such as grouping nodes, do nothing when opened.
            if (item == null || item.Target.IsEmpty())
            {
                return;
            }
            if (item.Target.Type == TargetType.Command)
            {
                // The target's ID is used as the command's name in the WorkItem.
                viewController.WorkItem.Commands[item.Target.ID].Execute();
                return;
            }
            // Every target that is not a command is passed with the item's name to
            // ViewController.Entry for the subWorkspace.
            viewController.Entry(item.Target, item.Name, "subWorkspace");
        }
    }
}
