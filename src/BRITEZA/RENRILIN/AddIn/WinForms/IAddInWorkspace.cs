using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// A part that hosts a workspace of its own; AddInController reads and sets keys on the
    /// active part inside it.
    /// </summary>
    public interface IAddInWorkspace
    {
        IWorkspace Workspace { get; }
    }
}
