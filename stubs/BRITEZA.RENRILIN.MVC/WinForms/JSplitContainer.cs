// Stand-in for BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer of the application framework: a split
// container that also tells when its splitter is clicked without being moved, and whose panels take a
// height (the views size their panels by setting it). Written from the program's callers.
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.MVC.WinForms
{
    public class JSplitContainer : SplitContainer
    {
        // The splitter position when the mouse went down on the splitter, -1 otherwise.
        private int pressedAt = -1;
        private readonly JSplitterPanel panel1, panel2;

        public JSplitContainer()
        {
            panel1 = new JSplitterPanel(this, base.Panel1);
            panel2 = new JSplitterPanel(this, base.Panel2);
        }

        public new JSplitterPanel Panel1
        {
            get { return panel1; }
        }

        public new JSplitterPanel Panel2
        {
            get { return panel2; }
        }

        /// <summary>
        /// Raised when the mouse is pressed and released on the splitter and it did not move.
        /// </summary>
        public event SplitterEventHandler SplitterClicked;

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

    /// <summary>
    /// A panel of a JSplitContainer. Setting its height moves the splitter so that the panel gets
    /// that height (within the container); the other members are the panel's own.
    /// </summary>
    public class JSplitterPanel
    {
        private readonly JSplitContainer owner;
        private readonly SplitterPanel panel;

        internal JSplitterPanel(JSplitContainer owner, SplitterPanel panel)
        {
            this.owner = owner;
            this.panel = panel;
        }

        public static implicit operator SplitterPanel(JSplitterPanel panel)
        {
            return panel.panel;
        }

        public int Height
        {
            get { return panel.Height; }
            set
            {
                if (owner.Orientation == Orientation.Vertical)
                {
                    owner.Height = value;
                    return;
                }
                int size = owner.Height - owner.SplitterWidth;
                int distance = panel == owner.Panel1.panel ? value : size - value;
                owner.SplitterDistance = System.Math.Max(owner.Panel1MinSize, System.Math.Min(distance, size - owner.Panel2MinSize));
            }
        }

        public Control.ControlCollection Controls
        {
            get { return panel.Controls; }
        }

        public System.Drawing.Color BackColor
        {
            get { return panel.BackColor; }
            set { panel.BackColor = value; }
        }

        public DockStyle Dock
        {
            get { return panel.Dock; }
            set { panel.Dock = value; }
        }

        public System.Drawing.Point Location
        {
            get { return panel.Location; }
            set { panel.Location = value; }
        }

        public string Name
        {
            get { return panel.Name; }
            set { panel.Name = value; }
        }

        public System.Drawing.Size Size
        {
            get { return panel.Size; }
            set { panel.Size = value; }
        }

        public int TabIndex
        {
            get { return panel.TabIndex; }
            set { panel.TabIndex = value; }
        }

        public bool Visible
        {
            get { return panel.Visible; }
            set { panel.Visible = value; }
        }

        public void Show()
        {
            panel.Show();
        }

        public void Hide()
        {
            panel.Hide();
        }

        public void SuspendLayout()
        {
            panel.SuspendLayout();
        }

        public void ResumeLayout(bool performLayout)
        {
            panel.ResumeLayout(performLayout);
        }

        public void PerformLayout()
        {
            panel.PerformLayout();
        }
    }
}
