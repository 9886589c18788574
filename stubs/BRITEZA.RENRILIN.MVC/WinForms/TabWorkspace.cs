// Stand-in for BRITEZA.RENRILIN.MVC.WinForms.TabWorkspace of the application framework: a
// workspace that puts each part on its own tab page. Written from the program's callers.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.RENRILIN.MVC.WinForms
{
    public class TabWorkspace : TabControl, IWorkspace
    {
        // Each part and its page; the part is the page's only control.
        private readonly Dictionary<object, TabPage> pages = new Dictionary<object, TabPage>();

        /// <summary>
        /// The part on the selected page.
        /// </summary>
        public object ActiveSmartPart
        {
            get
            {
                foreach (KeyValuePair<object, TabPage> pair in pages)
                {
                    if (pair.Value == SelectedTab)
                    {
                        return pair.Key;
                    }
                }
                return null;
            }
        }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return new List<object>(pages.Keys).AsReadOnly(); }
        }

        public void Show(object smartPart)
        {
            Show(smartPart, null);
        }

        /// <summary>
        /// Puts a new part on a page of its own titled by the info, and selects the part's page.
        /// </summary>
        public void Show(object smartPart, SmartPartInfo info)
        {
            Control control = (Control)smartPart;
            TabPage page;
            if (!pages.TryGetValue(smartPart, out page))
            {
                page = new TabPage(control.Text);
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                pages.Add(smartPart, page);
            }
            if (info != null)
            {
                page.Text = info.Title;
            }
            control.Visible = true;
            if (!TabPages.Contains(page))
            {
                TabPages.Add(page);
            }
            SelectedTab = page;
        }

        /// <summary>
        /// Takes the part's page off the tabs; the part stays in the workspace.
        /// </summary>
        public void Hide(object smartPart)
        {
            TabPage page;
            if (smartPart != null && pages.TryGetValue(smartPart, out page))
            {
                TabPages.Remove(page);
            }
        }

        public void Close(object smartPart)
        {
            TabPage page;
            if (smartPart != null && pages.TryGetValue(smartPart, out page))
            {
                pages.Remove(smartPart);
                TabPages.Remove(page);
                page.Controls.Remove((Control)smartPart);
                page.Dispose();
            }
        }

        public void ApplySmartPartInfo(object smartPart, SmartPartInfo info)
        {
            TabPage page;
            if (pages.TryGetValue(smartPart, out page))
            {
                page.Text = info.Title;
            }
        }
    }
}
