// Stand-in for the smart parts of the application framework (BRITEZA.RENRILIN.MVC.SmartParts):
// the views shown in workspaces, and the workspace contract. Written from the program's callers.
using System;
using System.Collections.ObjectModel;

namespace BRITEZA.RENRILIN.MVC.SmartParts
{
    /// <summary>
    /// A control so marked, sitting among the controls of an object added to a work item, is
    /// added to the work item with it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPartAttribute : Attribute
    {
    }

    /// <summary>
    /// How a workspace titles a part.
    /// </summary>
    public class SmartPartInfo
    {
        private readonly string title;
        private readonly string description;

        public SmartPartInfo(string title, string description)
        {
            this.title = title;
            this.description = description;
        }

        public string Title
        {
            get { return title; }
        }

        public string Description
        {
            get { return description; }
        }
    }

    /// <summary>
    /// A place where smart parts are shown, one of them active.
    /// </summary>
    public interface IWorkspace
    {
        /// <summary>
        /// The part shown last and not hidden or closed since, or null.
        /// </summary>
        object ActiveSmartPart { get; }

        /// <summary>
        /// The parts in the workspace (hidden ones too), as a copy.
        /// </summary>
        ReadOnlyCollection<object> SmartParts { get; }

        /// <summary>
        /// Adds the part when it is new and makes it the active one.
        /// </summary>
        void Show(object smartPart);

        void Show(object smartPart, SmartPartInfo info);

        /// <summary>
        /// Hides the part; it stays in the workspace, and the part shown before it becomes active.
        /// </summary>
        void Hide(object smartPart);

        /// <summary>
        /// Takes the part out of the workspace; the part shown before it becomes active.
        /// </summary>
        void Close(object smartPart);

        void ApplySmartPartInfo(object smartPart, SmartPartInfo info);
    }
}
