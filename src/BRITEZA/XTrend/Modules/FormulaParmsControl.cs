/*
 * Shows a row of numeric spinners, one per integer parameter, and reads their values back in the
 * same order they were given.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace BRITEZA.XTrend.Modules
{
    public partial class FormulaParmsControl : UserControl
    {
        public FormulaParmsControl()
        {
            InitializeComponent();
        }

        public void Init(params int[] parameters)
        {
            this.Controls.Clear();
            // Each spinner is w pixels wide and sits at Left = w * i, so three parameters land at
            // 0, 41 and 82.
            int w = 41;
           

                for (int i = 0; i < parameters.Length; i++)
                {
                    NumericUpDown ctl = new NumericUpDown();
                    ctl.Maximum = 1000;
                    // Value is assigned while Minimum is still the default 0 and Maximum is 1000,
                    // so a parameter outside 0–1000 throws here.
                    ctl.Value = parameters[i];
                    ctl.Height = 18;
                    ctl.Width = w;
                    ctl.Top =0;
                    ctl.Left = w * i;

                    this.Controls.Add(ctl);
                    // Narrowing the range after Value is set clamps it: a stored 0 becomes 1 and a
                    // stored 1000 becomes 999.
                    ctl.Minimum = 1;
                    ctl.Maximum = 999;
                }
        }

        public int[] GetParms()
        {
            List<int> list = new List<int>();

            // Init clears Controls before adding, so the order here is the Init order; only
            // controls whose exact type is NumericUpDown are read.
            foreach (Control c in this.Controls)
            {
                if (c.GetType().Equals(typeof(NumericUpDown)))
                {
                    NumericUpDown tmp = c as NumericUpDown;
                    list.Add((int)tmp.Value);
                }
            }
            return list.ToArray();
        }

        private void ParmsControl_Load(object sender, System.EventArgs e)
        {
        }

        private void ParmsControl_Load_1(object sender, System.EventArgs e)
        {
        }
    }
}
