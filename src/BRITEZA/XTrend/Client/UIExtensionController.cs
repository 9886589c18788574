/*
 * Builds the main menu and toolbar from navigation and tool-strip data fetched through the
 * RemotingService, registering each menu or drop-down as a named UI extension site so child items
 * can be added to it by name. Menu items are wired in one of three ways: to a work-item command,
 * to the caller's handler, or to mi_Click. mi_Click moves the link controller to the guide view
 * and then publishes EntryView with a string taken from the item's Tag. Menus are built only on
 * the first CreateMenu call, and the toolbar's "U" group only on the first CreateToolbar call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Modules;
using System.IO;
using BRITEZA.XTrend.Common;
using System.Xml;
using BRITEZA.RENRILIN.Remoting;
using System.Drawing;

namespace BRITEZA.XTrend.Client
{
    public class UIExtensionController : Controller
    {
        /// <summary>
        /// Set only through the LinkController property; mi_Click uses it to switch to FN.Guide
        /// before raising EntryView.
        /// </summary>
        LinkController linkController = null;
        #region 事件
        /// <summary>
        /// Raised only by mi_Click, carrying the clicked item's Tag as a string.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Application/MainMenu", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<string>> EntryView;

        #endregion

        /// <summary>
        /// Write-only, so the controller is reachable only through the field above.
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set
            {
                linkController = value;
            }
        }

        #region 方法
        /// <summary>
        /// Registering the site doubles as a build-once guard: a second call finds
        /// "_toolstrip_menu" present and adds nothing, so items are never duplicated.
        /// </summary>
        public  void CreateMenu(ToolStripItemCollection items, EventHandler evt)
        {
            string site = "_toolstrip_menu";
            if (!WorkItem.UIExtensionSites.Contains(site))
            {
                WorkItem.UIExtensionSites.RegisterSite(site, items);
                NavigationItemBase itemBase = CreateMenu(site, NavigationManage.LoadSchema("大博弈", WorkItem.Services.Get<RemotingService>()), evt);
            }
        }

        private void AddOut(NavigationItemBase nav, EventHandler evt)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            foreach (NavigationItem item in nav.Items)
            {
                if (item.Target.ID == "Out")
                {
                    if (File.Exists(Application.StartupPath + @"\tools.xml"))
                    {
                        doc.Load(Application.StartupPath + @"\tools.xml");
                        XmlNodeList tools = doc.ChildNodes[1].SelectNodes("Item");
                        if (tools.Count > 0)
                        {
                            foreach (XmlNode node in tools)
                            {
                                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                                menuItem.Name = node.ChildNodes[1].ChildNodes[0].Value;
                                menuItem.Tag = node.ChildNodes[2].ChildNodes[0].Value;
                                menuItem.Click += new EventHandler(mi_Click);
                                WorkItem.UIExtensionSites.RegisterSite("_toolstrip_menu", menuItem.DropDown.Items);
                                WorkItem.UIExtensionSites["_toolstrip_menu"].Add<ToolStripMenuItem>(menuItem);
                            }
                        }
                    }

                    NavigationItem item2 = new NavigationItem();
                    item2.Name = "设置外部工具...";
                    item2.Target.ID = "OutTool";

                    WorkItem.UIExtensionSites[item.Name].Add<NavigationItem>(item2);
                }
            }
        }

        /// <summary>
        /// Walks the tree depth first, adding one ToolStripMenuItem per node to the site named
        /// site. It returns navi unchanged.
        /// </summary>
        private NavigationItemBase CreateMenu(string site, NavigationItemBase navi, EventHandler evt)
        {
            // Command targets whose ID is in this list go to mi_Click with their GuideType as Tag,
            // not to a registered command.
            List<string> list = new List<string>();
            list.Add("DDX");
            list.Add("DDY");
            list.Add("DDZ");
            list.Add("大盘行业个股资金对比");
            list.Add("机构资金强弱对比");
            list.Add("机构资金动向");
            list.Add("主力单净差");
            list.Add("总资金净流入");
            list.Add("资金异动");
            list.Add("主力资金");
            foreach (NavigationItem item in navi.Items)
            {
                ToolStripMenuItem mi = new ToolStripMenuItem();
                mi.Name = item.NodeId;
                mi.Text = item.Name;
                mi.Image = Resx.ImageList.Images[item.ImageName];
                switch (item.Target.Type)
                {
                    case TargetType.Command:
                        if (item.Target.ID == "MainGuide")
                        {
                            // The Tag becomes "type,name", which mi_Click passes on as a single
                            // string.
                            mi.Tag = string.Format("{0},{1}", item.Target.GetPropertyValue("GuideType"), item.Target.GetPropertyValue("GuideTypeName"));
                            mi.Click += new EventHandler(mi_Click);
                        }
                        else if (list.Contains(item.Target.ID))
                        {
                            mi.Tag = item.Target.GetPropertyValue("GuideType");
                            mi.Click += new EventHandler(mi_Click);
                        }
                        else
                        {
                            // The Tag keeps the target object, and clicks run the work-item
                            // command with the same ID.
                            mi.Tag = item.Target;
                            WorkItem.Commands[item.Target.ID].AddInvoker(mi, "Click");
                        }
                       
                        break;
                    default:
                        // Targets that are not commands go to the caller's handler, which can read
                        // the target from Tag.
                        mi.Tag = item.Target;
                        mi.Click += evt;
                        break;
                }
                if (item.Items.Count > 0)
                {
                    // This must run before the recursive call below, because that call adds the
                    // children to the site named item.Name. A leaf skips it, and its recursive
                    // call loops over no items and adds nothing.
                    WorkItem.UIExtensionSites.RegisterSite(item.Name, mi.DropDown.Items);
                }

                WorkItem.UIExtensionSites[site].Add<ToolStripMenuItem>(mi);

                CreateMenu(item.Name, item, evt);
            }

            return navi;
        }

        void mi_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            // Tag is a GuideType value or a "type,name" string, depending on how CreateMenu wired
            // the item.
            string target = mi.Tag.ToString();
            // The view is switched before the event is raised, so subscribers act with the guide
            // view already shown.
            linkController.JumpTo(FN.Guide);
            if (EntryView != null)
            {
                EntryView(sender, new JEventArgs<string>(target));
            }
        }

        public void CreateToolbar(string groupId, ToolStripItemCollection items, EventHandler evt)
        {
            string site = "_toolstrip_toolbar";

            // The first call registers the site. Later calls with "U" return at once, so that
            // group and the "T" group it chains to are built only once. Calls with other group IDs
            // add their buttons again each time.
            if (!WorkItem.UIExtensionSites.Contains(site))
            {
                WorkItem.UIExtensionSites.RegisterSite(site, items);
            }
            else
            {
                if (groupId == "U")
                {
                    return;
                }
            }

            // Every group except "U" and "T" starts with a separator.
            if (groupId != "U" && groupId != "T")
            {
                ToolStripSeparator item = new ToolStripSeparator();
                // The group ID plus a fresh GUID keeps each name unique when the same group is
                // added more than once.
                item.Name = string.Format("_{0}_{1}", groupId, System.Guid.NewGuid());
                WorkItem.UIExtensionSites[site].Add<ToolStripSeparator>(item);
            }

            IList<ToolStripNode> nodes = WorkItem.Services.Get<RemotingService>().GetToolStrip().GetNodeByGroupId(groupId, 1, 10116);
            foreach (ToolStripNode vo in nodes)
            {
                ToolStripButton item = new ToolStripButton(vo.ItemName);
                item.Name = string.Format("_{0}_{1}", groupId, System.Guid.NewGuid());
                // With an icon the button shows only the image; without one it shows only its
                // text.
                Icon ico = Resx.GetObject<Icon>(vo.Id);
                if (ico != null)
                {
                    item.Image = ico.ToBitmap();
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
                else
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                }
                item.ToolTipText = vo.ToolTip;

                if (string.IsNullOrEmpty(vo.CommandName))
                {
                    // A button with no command name reacts to clicks only if both MenuId and
                    // NodeId are set. Both reach the caller's handler through Tag as a two-element
                    // array.
                    if (!string.IsNullOrEmpty(vo.MenuId) && !string.IsNullOrEmpty(vo.NodeId))
                    {
                        item.Tag = new string[] { vo.MenuId, vo.NodeId };
                        item.Click += evt;
                    }
                }
                else
                {
                    WorkItem.Commands[vo.CommandName].AddInvoker(item, "Click");
                }

                // Right alignment keeps the "T" buttons at the far end of the strip.
                if (groupId == "T")
                {
                    item.Alignment = ToolStripItemAlignment.Right;
                }

                WorkItem.UIExtensionSites[site].Add<ToolStripButton>(item);
            }

            // For example, a first call with "U" registers the site and adds the "U" buttons. It
            // then calls itself with "T", which finds the site registered, adds no separator, and
            // appends the right-aligned "T" buttons.
            if (groupId == "U")
            {
                CreateToolbar("T", items, evt);
            }
        }

        #endregion
    }
}
