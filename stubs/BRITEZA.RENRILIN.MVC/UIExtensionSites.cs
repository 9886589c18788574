// Stand-in for the UI extension sites of the application framework (WorkItem.UIExtensionSites):
// named places in menus and tool strips that items are added to. Written from the program's callers.
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.MVC
{
    public class UIExtensionSiteCollection
    {
        private readonly Dictionary<string, UIExtensionSite> sites = new Dictionary<string, UIExtensionSite>();

        /// <summary>
        /// Registers a ToolStripItemCollection, or the items of a ToolStrip (a menu strip, a context
        /// menu), under the name; a name registered again points at the new place.
        /// </summary>
        public void RegisterSite(string siteName, object uiElement)
        {
            ToolStripItemCollection items = uiElement as ToolStripItemCollection;
            if (items == null)
            {
                items = ((ToolStrip)uiElement).Items;
            }
            sites[siteName] = new UIExtensionSite(items);
        }

        public bool Contains(string siteName)
        {
            return sites.ContainsKey(siteName);
        }

        public UIExtensionSite this[string siteName]
        {
            get { return sites[siteName]; }
        }
    }

    public class UIExtensionSite
    {
        private readonly ToolStripItemCollection items;

        internal UIExtensionSite(ToolStripItemCollection items)
        {
            this.items = items;
        }

        /// <summary>
        /// Appends a tool strip item to the site.
        /// </summary>
        public T Add<T>(T uiElement)
        {
            items.Add((ToolStripItem)(object)uiElement);
            return uiElement;
        }
    }
}
