// Stand-in for BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer of the application framework: a split
// container that also tells when its splitter is clicked without being moved, and whose panels take
// a height from the views (SplitterPanel refuses one). Written from the program's callers.
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.MVC.WinForms
{
    public class JSplitContainer : SplitContainer
    {
        // The splitter position when the mouse went down on the splitter, -1 otherwise.
        private int pressedAt = -1;

        /// <summary>
        /// Raised when the mouse is pressed and released on the splitter and it did not move.
        /// </summary>
        public event SplitterEventHandler SplitterClicked;

        /// <summary>
        /// The first panel, as a Panel: its Height may be set.
        /// </summary>
        public new Panel Panel1
        {
            get { return base.Panel1; }
        }

        /// <summary>
        /// The second panel, as a Panel: its Height may be set.
        /// </summary>
        public new Panel Panel2
        {
            get { return base.Panel2; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressedAt = SplitterRectangle.Contains(e.Location) ? SplitterDistance : -1;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool clicked = pressedAt >= 0 && pressedAt == SplitterDistance;
            pressedAt = -1;
            if (clicked && SplitterClicked != null)
            {
                SplitterClicked(this, new SplitterEventArgs(e.X, e.Y, SplitterRectangle.X, SplitterRectangle.Y));
            }
        }
    }
}
