namespace BRITEZA.RENRILIN.AddIn.WinForms.Docking
{
    /// <summary>
    /// Ties a content to the panel it is shown in.
    /// </summary>
    public class DockContentHandler
    {
        private readonly IDockContent content;
        private AddInPanel dockPanel;

        public DockContentHandler(IDockContent content)
        {
            this.content = content;
        }

        /// <summary>
        /// The panel the content was shown in, or null before its first Show.
        /// </summary>
        public AddInPanel DockPanel
        {
            get { return dockPanel; }
            internal set { dockPanel = value; }
        }

        /// <summary>
        /// Makes the content the active document of its panel.
        /// </summary>
        public void Show()
        {
            if (dockPanel != null)
            {
                dockPanel.Activate(content);
            }
        }
    }
}
