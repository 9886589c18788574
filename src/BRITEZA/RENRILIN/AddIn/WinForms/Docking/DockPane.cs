using System.Collections.Generic;

namespace BRITEZA.RENRILIN.AddIn.WinForms.Docking
{
    /// <summary>
    /// The pane of an AddInPanel: the panel keeps all its contents in one pane.
    /// </summary>
    public class DockPane
    {
        private readonly AddInPanel dockPanel;

        public DockPane(AddInPanel dockPanel)
        {
            this.dockPanel = dockPanel;
        }

        public IList<IDockContent> Contents
        {
            get { return dockPanel.Contents; }
        }

        public IDockContent ActiveContent
        {
            get { return dockPanel.ActiveContent; }
        }
    }
}
