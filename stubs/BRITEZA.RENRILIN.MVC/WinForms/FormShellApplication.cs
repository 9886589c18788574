// Stand-in for the application start of the application framework: creates the root work item
// and the shell form, then runs the work item and the message loop. Written from the program's
// callers.
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.MVC.WinForms
{
    /// <summary>
    /// Starts a Windows Forms program on a root work item of TWorkItem with a main window of TShell.
    /// </summary>
    public abstract class FormShellApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        private TWorkItem rootWorkItem;
        private TShell shell;

        public TWorkItem RootWorkItem
        {
            get { return rootWorkItem; }
        }

        public TShell Shell
        {
            get { return shell; }
        }

        /// <summary>
        /// Creates the root work item, adds the services, adds the shell (its workspaces register
        /// by their names), runs the work item's start and then the message loop of the shell.
        /// </summary>
        public void Run()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            rootWorkItem = new TWorkItem();
            AddServices();
            shell = rootWorkItem.Items.AddNew<TShell>("_shell");
            rootWorkItem.Run();
            Application.Run(shell);
        }

        /// <summary>
        /// Adds the program's services to RootWorkItem.Services, before the shell is created.
        /// </summary>
        protected abstract void AddServices();
    }
}
