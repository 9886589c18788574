/*
 * Data model for navigation trees: NavigationItemBase holds an ordered child list,
 * NavigationScheme is the root, and NavigationItem adds display fields and a Target. Each item
 * creates its Target once and exposes it only through a getter, so callers set it up in place.
 */
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 导航项的基类：持有子导航项。
    /// </summary>
    public class NavigationItemBase
    {
        /// <summary>
        /// Readonly, so Items always returns the same list and callers add children through it.
        /// </summary>
        private readonly List<NavigationItem> items = new List<NavigationItem>();

        /// <summary>
        /// 子导航项，按加入的先后次序。
        /// </summary>
        public IList<NavigationItem> Items
        {
            get { return items; }
        }
    }

    /// <summary>
    /// 导航方案：NavigationManage.LoadSchema 由后台节点生成的一棵导航树，Items 为其顶层。
    /// </summary>
    public class NavigationScheme : NavigationItemBase
    {
    }

    /// <summary>
    /// 导航项：主菜单的菜单项或导航树的节点。Target 为点击时打开的目标（视图、命令等），
    /// 未设置时为空的命令目标。
    /// </summary>
    public class NavigationItem : NavigationItemBase
    {
        /// <summary>
        /// Defaults to a command target; NaviView tests IsEmpty to skip items whose target was
        /// never filled in.
        /// </summary>
        private readonly Target target = new Target() { Type = TargetType.Command };

        public string Name { get; set; }

        /// <summary>
        /// 后台节点的编号。
        /// </summary>
        public string NodeId { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// 图标名称（Resx.ImageList 中的键）。
        /// </summary>
        public string ImageName { get; set; }

        /// <summary>
        /// 选中时的图标名称。
        /// </summary>
        public string FocusImageName { get; set; }

        public Target Target
        {
            get { return target; }
        }

        public override string ToString()
        {
            // Lists and trees that display the item by ToString show its Name.
            return Name;
        }
    }
}
