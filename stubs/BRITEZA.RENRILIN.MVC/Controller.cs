// Stand-in for BRITEZA.RENRILIN.MVC.Controller of the application framework: the base of the
// program's controllers, which reach their work item through it. Written from the program's callers.
namespace BRITEZA.RENRILIN.MVC
{
    public class Controller
    {
        private WorkItem workItem;

        /// <summary>
        /// The work item the controller was added to; set when it enters the work item's Items.
        /// </summary>
        public WorkItem WorkItem
        {
            get { return workItem; }
            internal set { workItem = value; }
        }

        /// <summary>
        /// The work item's state, the same store as WorkItem.State.
        /// </summary>
        protected State State
        {
            get { return workItem.State; }
        }
    }
}
