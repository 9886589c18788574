// Stand-in for BRITEZA.RENRILIN.MVC.WinForms.DeckWorkspace of the application framework: a
// workspace that shows its parts one at a time, like a deck of cards. Written from the program's
// callers.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.RENRILIN.MVC.WinForms
{
    public class DeckWorkspace : Control, IWorkspace
    {
        private readonly List<object> parts = new List<object>();
        // Shown parts, the active one last.
        private readonly List<object> shown = new List<object>();

        public object ActiveSmartPart
        {
            get { return shown.Count > 0 ? shown[shown.Count - 1] : null; }
        }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return new List<object>(parts).AsReadOnly(); }
        }

        public void Show(object smartPart)
        {
            Control control = (Control)smartPart;
            if (!parts.Contains(smartPart))
            {
                parts.Add(smartPart);
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
            }
            shown.Remove(smartPart);
            shown.Add(smartPart);
            Activate();
        }

        public void Show(object smartPart, SmartPartInfo info)
        {
            Show(smartPart);
            ApplySmartPartInfo(smartPart, info);
        }

        public void Hide(object smartPart)
        {
            if (parts.Contains(smartPart))
            {
                shown.Remove(smartPart);
                ((Control)smartPart).Visible = false;
                Activate();
            }
        }

        public void Close(object smartPart)
        {
            if (smartPart != null && parts.Remove(smartPart))
            {
                shown.Remove(smartPart);
                Controls.Remove((Control)smartPart);
                Activate();
            }
        }

        public void ApplySmartPartInfo(object smartPart, SmartPartInfo info)
        {
            ((Control)smartPart).Text = info.Title;
        }

        /// <summary>
        /// Brings the active part to the front and hides the others.
        /// </summary>
        private void Activate()
        {
            object active = ActiveSmartPart;
            foreach (object part in parts)
            {
                if (part != active)
                {
                    ((Control)part).Visible = false;
                }
            }
            if (active != null)
            {
                ((Control)active).Visible = true;
                ((Control)active).BringToFront();
            }
        }
    }
}
