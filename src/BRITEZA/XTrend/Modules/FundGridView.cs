/*
 * Wraps one read-only grid and passes its data source, columns, sizing mode and cell-content
 * clicks through to the hosting code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    public partial class FundGridView : UserControl
    {
        public FundGridView()
        {
            InitializeComponent();
        }

        public DataView DV
        {
            // Casts the grid's DataSource, so this throws if anything other than a DataView, such
            // as a DataTable, was bound. A null DataSource returns null.
            get { return (DataView) jDataGridView.DataSource; }
            set { jDataGridView.DataSource = value; }
        }

        public DataGridViewColumnCollection Columns
        {
            get { return jDataGridView.Columns; }
        }
        public DataGridViewAutoSizeColumnsMode ColumnMode
        {
            get { return jDataGridView.AutoSizeColumnsMode; }
            set { jDataGridView.AutoSizeColumnsMode = value; }
        }

        public event EventHandler<DataGridViewCellEventArgs> OnCellContentClick;

        private void jDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Raised again with this control as sender, but with the grid's original cell
            // arguments.
            if (null != OnCellContentClick) OnCellContentClick(this, e);
        }

        public JDataGridView GetJDataGridView
        {
            get { return jDataGridView; }
        }
    }
}
