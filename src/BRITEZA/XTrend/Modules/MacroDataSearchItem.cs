/*
 * A filter bar for macro data: a begin and end date range, a category combo box, a moving-average
 * toggle with a period box, and a grid toggle. Getters read control state directly. The designer's
 * wiring sends checkbox and period-text changes to OnItemChnaged, date changes to OnDateChanged
 * and combo selection to OnComboxIndexChanged, each raised with this control as sender.
 */
using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Modules
{
    public partial class MacroDataSearchItem : UserControl
    {
        public MacroDataSearchItem()
        {
            InitializeComponent();
        }

        public string value
        {
            get { return mocroDataComboBox.Text; }
        }

        public DateTime BeginDate
        {
            get { return this.dateBegin.Value; }
            set {  }
        }

        public DateTime EndDate
        {
            get { return this.dateEnd.Value; }
        }

        /// <summary>
        /// Holds the designer text until the begin picker's first value change clears it, so it
        /// shows whether a date has been picked.
        /// </summary>
        public string BeginString
        {
            get { return this.dateBegin.CustomFormat; }
        }

        public string EndString
        {
            get { return this.dateEnd.CustomFormat; }
        }

        public bool Ma
        {
            get { return chkMa.Checked; }
        }

        public bool Grid
        {
            get { return chkGrid.Checked; }
        }

        public int MaDate
        {
            get {
                // Period parsing, for example "12" gives 12, "-3" gives 0, and "abc" or an empty
                // box makes Convert throw, which also gives 0.
                try
                {
                    int i = Convert.ToInt32(txtMa.Text);
                    if (i < 0)
                    {
                        return 0;
                    }
                    return i;
                }
                catch { return 0; }
            }
        }

        public ComboBox combox
        {
            get {
                return this.mocroDataComboBox;
            }
            set {
                mocroDataComboBox = value;
            }
        }

        public CheckBox AVRChenck
        {
            get { return chkMa; }
            set {
                chkMa = value;
            }
        }

        public int SelectIndex
        {
            get { return mocroDataComboBox.SelectedIndex; }
        }

        /// <summary>
        /// Shared by chkGrid, chkMa and txtMa, so each keystroke in the period box raises
        /// OnItemChnaged.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            if (null != OnItemChnaged)
            {
                OnItemChnaged(this,EventArgs.Empty);
            }
        }

        private void date_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker picker = sender as DateTimePicker;
            // Clears the custom format on whichever picker fired, so BeginString or EndString no
            // longer return the designer text.
            picker.CustomFormat = null;
            if (null != this.OnDateChanged)
            {
                OnDateChanged(this, EventArgs.Empty);
            }
        }

        private void comBox_indexChanged(object sender, EventArgs e)
        {
            if (null != this.OnComboxIndexChanged)
            {
                OnComboxIndexChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler OnDateChanged;
        public event EventHandler OnItemChnaged;
        public event EventHandler OnComboxIndexChanged;
    }
}
