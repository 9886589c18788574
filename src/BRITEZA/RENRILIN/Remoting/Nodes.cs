/*
 * Serializable navigation data. NavigationNode holds the tree link, the display name and the
 * target a leaf opens. The menu, statistics, news, report, research, quote and schema nodes reuse
 * it, and of these only MainMenuNode and SchemaNode add fields. ToolStripNode stands apart,
 * carrying its own NodeId, MenuId and CommandName for one toolbar button.
 */
using System;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// 导航树节点：ParentId 为空即根节点，叶节点由 TargetType/TargetId/TargetParameter 指向视图或命令
    /// </summary>
    [Serializable]
    public class NavigationNode
    {
        public string NodeId { get; set; }

        public string ParentId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// A stored flag set independently, not computed from whether any node names this one as
        /// parent.
        /// </summary>
        public bool IsLeafNode { get; set; }

        public NavigationTargetType TargetType { get; set; }

        public string TargetId { get; set; }

        /// <summary>
        /// "名称,值;名称,值"
        /// </summary>
        public string TargetParameter { get; set; }
    }

    /// <summary>
    /// 主菜单节点
    /// </summary>
    [Serializable]
    public class MainMenuNode : NavigationNode
    {
        public string ImageId { get; set; }

        public string CommandName { get; set; }
    }

    [Serializable]
    public class StatisticsNode : NavigationNode { }

    [Serializable]
    public class NewsNode : NavigationNode { }

    [Serializable]
    public class ReportNode : NavigationNode { }

    [Serializable]
    public class ResearchNode : NavigationNode { }

    [Serializable]
    public class QuoteNode : NavigationNode { }

    [Serializable]
    public class SchemaNode : NavigationNode
    {
        public string Description { get; set; }
    }

    /// <summary>
    /// 工具栏按钮
    /// </summary>
    [Serializable]
    public class ToolStripNode
    {
        public string NodeId { get; set; }

        public string MenuId { get; set; }

        public string ItemName { get; set; }

        /// <summary>
        /// 图标资源名
        /// </summary>
        public string Id { get; set; }

        public string ToolTip { get; set; }

        public string CommandName { get; set; }
    }
}
