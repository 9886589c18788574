/*
 * Builds a context menu for a named site from a mapping that is deserialized from a resource
 * string stored under that site name. The menu and every nested drop-down are registered as UI
 * extension sites, and each item's Click is bound to the command "site.CommandName". The public
 * Create returns null when the site is already registered or the mapping is missing or empty. The
 * private Create recurses into child mappings.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules
{
    public class ContextMenuStripController : Controller
    {
        public ContextMenuStrip Create(string site)
        {
            // An already registered site yields null, so a given site's menu is built only once.
            if (!this.WorkItem.UIExtensionSites.Contains(site))
            {
                ContextMenuStripMap map = Xsd.Deserialize<ContextMenuStripMap>(Resx.GetObject<string>(site));
                if (map != null && map.Mapping.Length > 0)
                {
                    ContextMenuStrip ocms = new ContextMenuStrip();
                    this.WorkItem.UIExtensionSites.RegisterSite(site, ocms);
                    this.Create(site, map.Mapping);
                    return ocms;
                }
            }
            return null;
        }

        private void Create(string site, Mapping[] maps)
        {
            foreach (Mapping map in maps)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(map.Label);
                // For example, site "grid" with CommandName "Copy" binds the Click to the command
                // "grid.Copy".
                this.WorkItem.Commands[String.Format("{0}.{1}", site, map.CommandName)]
                    .AddInvoker(item, "Click");
                this.WorkItem.UIExtensionSites[site].Add<ToolStripMenuItem>(item);
                if (map.Items != null && map.Items.Length > 0)
                {
                    // Children are registered under the mapping's own Site name, and that name
                    // then prefixes their command names.
                    this.WorkItem.UIExtensionSites.RegisterSite(map.Site, item.DropDown.Items);
                    this.Create(map.Site, map.Items);
                }
            }
        }
    }
}
