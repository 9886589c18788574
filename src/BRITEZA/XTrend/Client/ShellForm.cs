using System;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 主窗口: the main window. It is added to the root work item at start, so its workspace
    /// registers as "mainWorkspace"; the menu and tool strip items are handed to
    /// UIExtensionController, which registers them as the "_toolstrip_menu" and
    /// "_toolstrip_toolbar" sites.
    /// </summary>
    public partial class ShellForm : Form
    {
        public ShellForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main menu's items, for UIExtensionController.CreateMenu.
        /// </summary>
        public ToolStripItemCollection MenuItems
        {
            get { return menuStrip.Items; }
        }

        /// <summary>
        /// The tool strip's items, for UIExtensionController.CreateToolbar.
        /// </summary>
        public ToolStripItemCollection ToolbarItems
        {
            get { return toolStrip.Items; }
        }
    }
}
