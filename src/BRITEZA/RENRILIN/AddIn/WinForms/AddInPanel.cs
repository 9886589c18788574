using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BRITEZA.RENRILIN.AddIn.WinForms.Docking;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// A document of add-in parts: each AddInContent on a tab of its own, the selected one active.
    /// The parts, their linkages and (for a scene) their parameters are saved to and loaded from
    /// XML.
    /// </summary>
    public class AddInPanel : UserControl
    {
        public delegate void Action();

        private readonly TabControl tabControl = new TabControl();
        private readonly DockPane dockPane;
        private readonly List<AddInContent> contents = new List<AddInContent>();
        private List<Linkage<AddInContent>> linkages = new List<Linkage<AddInContent>>();

        public event EventHandler<DataEventArgs<IAddInContent>> AddPartAdded;
        public event EventHandler<DataEventArgs<IAddInContent>> AddPartRemoved;

        public AddInPanel()
        {
            dockPane = new DockPane(this);
            tabControl.Dock = DockStyle.Fill;
            Controls.Add(tabControl);
        }

        public IList<IDockContent> Contents
        {
            get { return contents.ConvertAll<IDockContent>(c => c).AsReadOnly(); }
        }

        /// <summary>
        /// The content on the selected tab, or null when the panel is empty.
        /// </summary>
        public IDockContent ActiveDocument
        {
            get { return tabControl.SelectedTab == null ? null : tabControl.SelectedTab.Tag as IDockContent; }
        }

        public IDockContent ActiveContent
        {
            get { return ActiveDocument; }
        }

        /// <summary>
        /// The pane holding the contents, or null when there is none.
        /// </summary>
        public DockPane ActivePane
        {
            get { return contents.Count > 0 ? dockPane : null; }
        }

        public void SetUsable(bool usable)
        {
            Enabled = usable;
        }

        /// <summary>
        /// Puts the content on a new tab (once) and makes it the active document.
        /// </summary>
        internal void Add(AddInContent content)
        {
            if (!contents.Contains(content))
            {
                TabPage page = new TabPage(content.Text);
                page.Tag = content;
                content.Dock = DockStyle.Fill;
                page.Controls.Add(content);
                content.DockHandler.DockPanel = this;
                content.Disposed += OnContentDisposed;
                contents.Add(content);
                tabControl.TabPages.Add(page);

                if (AddPartAdded != null)
                {
                    AddPartAdded(this, new DataEventArgs<IAddInContent>(content));
                }
            }

            Activate(content);
        }

        internal void Activate(IDockContent content)
        {
            foreach (TabPage page in tabControl.TabPages)
            {
                if (page.Tag == content)
                {
                    tabControl.SelectedTab = page;
                }
            }
        }

        void OnContentDisposed(object sender, EventArgs e)
        {
            AddInContent content = (AddInContent)sender;

            if (contents.Remove(content))
            {
                Unlink(linkages.FindAll(l => l.ActiveObject.Object == content || l.PassiveObject.Object == content));
                linkages.RemoveAll(l => l.ActiveObject.Object == content || l.PassiveObject.Object == content);

                foreach (TabPage page in tabControl.TabPages)
                {
                    // A page that is being disposed with the panel stays, so the panel's
                    // disposal goes through all its pages.
                    if (page.Tag == content && !page.Disposing)
                    {
                        tabControl.TabPages.Remove(page);
                        page.Dispose();
                        break;
                    }
                }

                if (AddPartRemoved != null)
                {
                    AddPartRemoved(this, new DataEventArgs<IAddInContent>(content));
                }
            }
        }

        /// <summary>
        /// Offers every linkage the parts allow, with the ones built now marked active; when
        /// setLinkage accepts, the active list it leaves is what gets built.
        /// </summary>
        public void BuildLinkageHandler(SetLinkageDelegate<AddInContent> setLinkage)
        {
            IList<Linkage<AddInContent>> linkageList = Utilities.Linkage.GetLinkageList<AddInContent>(contents);
            List<Linkage<AddInContent>> active = FindAll(linkageList, linkages);

            SetLinkages(active, linkageList, setLinkage);
        }

        /// <summary>
        /// Runs the action that adds parts, then proposes every linkage that involves a part it
        /// added, besides the linkages already built.
        /// </summary>
        public void AutoBuildLinkageHandler(Action action, SetLinkageDelegate<AddInContent> setLinkage)
        {
            List<AddInContent> before = new List<AddInContent>(contents);

            if (action != null)
            {
                action();
            }

            IList<Linkage<AddInContent>> linkageList = Utilities.Linkage.GetLinkageList<AddInContent>(contents);
            List<Linkage<AddInContent>> active = FindAll(linkageList, linkages);

            foreach (Linkage<AddInContent> linkage in linkageList)
            {
                if (!before.Contains(linkage.ActiveObject.Object) || !before.Contains(linkage.PassiveObject.Object))
                {
                    active.Add(linkage);
                }
            }

            SetLinkages(active, linkageList, setLinkage);
        }

        void SetLinkages(List<Linkage<AddInContent>> active, IList<Linkage<AddInContent>> linkageList, SetLinkageDelegate<AddInContent> setLinkage)
        {
            if (linkageList.Count > 0 && setLinkage(active, linkageList))
            {
                Unlink(linkages);
                Utilities.Linkage.BuildLinkageHandler<AddInContent>(active);
                linkages = new List<Linkage<AddInContent>>(active);
            }
        }

        /// <summary>
        /// The entries of linkageList that stand for one of the given linkages.
        /// </summary>
        static List<Linkage<AddInContent>> FindAll(IList<Linkage<AddInContent>> linkageList, List<Linkage<AddInContent>> given)
        {
            return new List<Linkage<AddInContent>>(linkageList).FindAll(l => given.Exists(g =>
                g.ActiveObject.Object == l.ActiveObject.Object && g.ActiveObject.Key == l.ActiveObject.Key &&
                g.PassiveObject.Object == l.PassiveObject.Object && g.PassiveObject.Key == l.PassiveObject.Key));
        }

        /// <summary>
        /// Takes the handlers of these linkages off their events; other handlers stay.
        /// </summary>
        static void Unlink(IList<Linkage<AddInContent>> linkageList)
        {
            foreach (Linkage<AddInContent> linkage in linkageList)
            {
                object publisher = linkage.ActiveObject.Object.AddPart;
                object subscriber = linkage.PassiveObject.Object.AddPart;
                EventInfo ei = publisher.GetType().GetEvent(linkage.ActiveObject.Key);
                MethodInfo mi = subscriber.GetType().GetMethod(linkage.PassiveObject.Key);

                if (ei != null && mi != null)
                {
                    ei.RemoveEventHandler(publisher, Delegate.CreateDelegate(ei.EventHandlerType, subscriber, mi));
                }
            }
        }

        /// <summary>
        /// Saves the parts, their parameter values and their linkages (a scene).
        /// </summary>
        public void SaveAs(string fileName)
        {
            Save(fileName, true);
        }

        /// <summary>
        /// Saves the parts and their linkages (a scheme).
        /// </summary>
        public void SaveAsXml(string fileName)
        {
            Save(fileName, false);
        }

        void Save(string fileName, bool withParameters)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("AddInPanel");

            doc.AppendChild(root);
            root.SetAttribute("ActiveDocument", contents.IndexOf(ActiveDocument as AddInContent).ToString(CultureInfo.InvariantCulture));

            foreach (AddInContent content in contents)
            {
                XmlElement element = doc.CreateElement("Content");
                element.SetAttribute("PersistString", content.GetPersistString(withParameters));
                root.AppendChild(element);
            }

            foreach (Linkage<AddInContent> linkage in linkages)
            {
                XmlElement element = doc.CreateElement("Linkage");
                element.SetAttribute("Publisher", contents.IndexOf(linkage.ActiveObject.Object).ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Event", linkage.ActiveObject.Key);
                element.SetAttribute("Subscriber", contents.IndexOf(linkage.PassiveObject.Object).ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Method", linkage.PassiveObject.Key);
                root.AppendChild(element);
            }

            doc.Save(fileName);
        }

        /// <summary>
        /// Replaces the contents with those of the file, rebuilt by deserializeContent, and
        /// builds the saved linkages between them. An entry that yields no content is skipped,
        /// with its linkages.
        /// </summary>
        public void LoadFromXml(string fileName, DeserializeDockContent deserializeContent)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);

            foreach (AddInContent content in contents.ToArray())
            {
                content.Dispose();
            }

            List<AddInContent> loaded = new List<AddInContent>();

            foreach (XmlElement element in doc.DocumentElement.SelectNodes("Content"))
            {
                AddInContent content = deserializeContent(element.GetAttribute("PersistString")) as AddInContent;

                if (content != null)
                {
                    content.Show(this, DockState.Document);
                }

                loaded.Add(content);
            }

            List<Linkage<AddInContent>> linkageList = new List<Linkage<AddInContent>>();

            foreach (XmlElement element in doc.DocumentElement.SelectNodes("Linkage"))
            {
                Linkage<AddInContent> linkage = new Linkage<AddInContent>();
                linkage.ActiveObject.Object = loaded[int.Parse(element.GetAttribute("Publisher"), CultureInfo.InvariantCulture)];
                linkage.ActiveObject.Key = element.GetAttribute("Event");
                linkage.PassiveObject.Object = loaded[int.Parse(element.GetAttribute("Subscriber"), CultureInfo.InvariantCulture)];
                linkage.PassiveObject.Key = element.GetAttribute("Method");

                if (linkage.ActiveObject.Object != null && linkage.PassiveObject.Object != null)
                {
                    linkageList.Add(linkage);
                }
            }

            Utilities.Linkage.BuildLinkageHandler<AddInContent>(linkageList);
            linkages = linkageList;

            int active = int.Parse(doc.DocumentElement.GetAttribute("ActiveDocument"), CultureInfo.InvariantCulture);

            if (active >= 0 && loaded[active] != null)
            {
                Activate(loaded[active]);
            }
        }
    }
}
