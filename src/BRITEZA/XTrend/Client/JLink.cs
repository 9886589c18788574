/*
 * A label that turns its text red while the mouse is over it and resets it on leave, unless
 * OrgColor is true, in which case hovering leaves the colour alone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Client
{
    public class JLink : Label
    {
        private bool orgColor = false;

        public bool OrgColor
        {
            get { return orgColor; }
            set { orgColor = value; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (orgColor)
            {
                return;
            }
            this.ForeColor = Color.Red;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (orgColor)
            {
                return;
            }
            // Resets to the system text colour, not to whatever colour the label had before the
            // hover.
            this.ForeColor = SystemColors.ControlText;
        }
    }
}
