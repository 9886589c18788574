using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn.WinForms.Docking;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// Hosts one part of an add-in library in an AddInPanel; a part that is a control fills the
    /// content.
    /// </summary>
    public class AddInContent : UserControl, IDockContent, IAddInContent
    {
        private readonly string fileName;
        private readonly string typeName;
        private readonly object addPart;
        private readonly DockContentHandler dockHandler;

        /// <summary>
        /// Creates the part typeName of the library fileName in the AddIns folder; AddPart is null
        /// when the library or the type is missing.
        /// </summary>
        public AddInContent(string fileName, string typeName)
        {
            this.fileName = fileName;
            this.typeName = typeName;
            dockHandler = new DockContentHandler(this);
            addPart = Utilities.IO.CreateObject<object>(fileName, typeName);
            Text = typeName;

            Control control = addPart as Control;

            if (control != null)
            {
                if (!string.IsNullOrEmpty(control.Text))
                {
                    Text = control.Text;
                }

                control.Dock = DockStyle.Fill;
                Controls.Add(control);
            }
        }

        public object AddPart
        {
            get { return addPart; }
        }

        public DockContentHandler DockHandler
        {
            get { return dockHandler; }
        }

        public void Show(AddInPanel dockPanel, DockState dockState)
        {
            dockPanel.Add(this);
        }

        /// <summary>
        /// "file,type", followed for a scene by " name=value;name=value" with the values of the
        /// part's [AddInParameter] properties.
        /// </summary>
        internal string GetPersistString(bool withParameters)
        {
            string persistString = string.Format("{0},{1}", fileName, typeName);

            if (withParameters)
            {
                List<string> values = new List<string>();

                foreach (KeyValuePair<string, string> nameValue in Utilities.GetPropertyNameValues<AddInParameterAttribute>(addPart))
                {
                    values.Add(string.Format("{0}={1}", nameValue.Key, nameValue.Value));
                }

                if (values.Count > 0)
                {
                    persistString += " " + string.Join(";", values.ToArray());
                }
            }

            return persistString;
        }

        /// <summary>
        /// Rebuilds a content from a persist string of GetPersistString; null when the part cannot
        /// be created.
        /// </summary>
        public static IDockContent DeserializeDockContent(string persistString)
        {
            string[] tokens = persistString.Split(new char[] { ' ' });
            string[] infos = tokens[0].Split(new char[] { ',' });

            if (infos.Length != 2)
            {
                return null;
            }

            AddInContent content = new AddInContent(infos[0], infos[1]);

            if (content.AddPart == null)
            {
                content.Dispose();
                return null;
            }

            if (tokens.Length == 2)
            {
                foreach (string v in tokens[1].Split(new char[] { ';' }))
                {
                    string[] p = v.Split(new char[] { '=' });

                    if (p.Length == 2)
                    {
                        Utilities.SetPropertyValue(p[0], p[1], content.AddPart);
                    }
                }
            }

            return content;
        }
    }
}
