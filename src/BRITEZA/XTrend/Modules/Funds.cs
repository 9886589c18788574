/*
 * Shows a DataView in a read-only grid under a units label.
 */
using System.Data;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public partial class Funds : UserControl
    {
        public Funds()
        {
            InitializeComponent();
        }

        private DataView dv;
        public DataView DV
        {
            // Returns the stored field, which the setter also binds to the grid.
            get { return dv; }
            set { 
                dv = value;
                jDataGridView.DataSource = dv;
            }
        }
    }
}
