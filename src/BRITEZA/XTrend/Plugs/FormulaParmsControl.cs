/*
 * Shows one spin box per integer parameter in a single row and reads the current values back in
 * the same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Plugs
{
    public partial class FormulaParmsControl : UserControl
    {
        public FormulaParmsControl()
        {
            InitializeComponent();
        }

        public void Init(params int[] parameters)
        {
            // Clearing first makes a repeated Init call replace the boxes rather than add more.
            this.Controls.Clear();
            int maxWidth = 37;
            for (int index = 0; index < parameters.Length; index++)
            {
                NumericUpDown control = new NumericUpDown();
                // Minimum stays at NumericUpDown's default of 0, so a parameter below 0 or above
                // 1000 makes the Value assignment throw ArgumentOutOfRangeException.
                control.Maximum = 1000;
                control.Value = parameters[index];
                control.Height = 18;
                control.Width = maxWidth;
                control.Top = 0;
                // The boxes sit edge to edge, 37 pixels apart: three parameters give Left values
                // of 0, 37 and 74.
                control.Left = maxWidth * index;
                this.Controls.Add(control);
            }
        }

        public int[] GetParms()
        {
            List<int> parms = new List<int>();
            foreach (Control control in this.Controls)
            {
                // Only exact NumericUpDown instances are read, in Controls order, which is the
                // order Init added them.
                if (control.GetType().Equals(typeof(NumericUpDown)))
                {
                    NumericUpDown upDown = control as NumericUpDown;
                    parms.Add((int)upDown.Value);
                }
            }

            return parms.ToArray();
        }

        private void ParmsControl_Load_1(object sender, EventArgs e)
        {

        }
    }
}
