// StockDataViewControl.cs
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.WinForms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 数据速览
    /// </summary>
    public partial class StockDataViewControl : UserControl
    {
        /// <summary>
        /// Shows a grid of new shares in the top pane with text boxes and a financial grid below.
        /// Entering a grid row copies that row's code and name into the fields and raises
        /// OnSecurityIdChange. A listener can then fill the panes through the public text
        /// properties and grid accessors.
        /// </summary>
        private string securityId = string.Empty;
        private string securityName = string.Empty;
        public StockDataViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised only after securityId and securityName hold the entered row's values, so handlers
        /// can read SecurityId and SecurityName.
        /// </summary>
        public event EventHandler OnSecurityIdChange;

        public string SecurityId
        {
            get { return securityId; }
            set { securityId = value; }
        }

        public string SecurityName
        {
            get { return securityName; }
            set { securityName = value; }
        }

        public string CompanyIntroduce
        {
            get { return txtCompanyIntroduce.Text; }
            set { txtCompanyIntroduce.Text = value; }
        }

        public string RunAnalysy
        {
            get { return txtRunAnalysy.Text; }
            set { txtRunAnalysy.Text = value; }
        }

        public string Section
        {
            get { return txtSection.Text; }
            set { txtSection.Text = value; }
        }

        public MultiDataGridView NewStockDataGridView
        {
            get { return newShareDataGridView; }
        }

        public MultiDataGridView FinacialDataGridView
        {
            get { return finacialDataGridView; }
        }

        public Label LNodata
        {
            get { return LNoData; }
        }
        private void jSplitContainer1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the grid pane at one third of the height: 561 px gives 187 by integer
            // division.
            jSplitContainer1.Panel1.Height = jSplitContainer1.Height / 3;
        }
        public string Title
        {
            get { return jLabel1.Text; }
            set { jLabel1.Text = value; }
        }

        private void newShareDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Skips a RowIndex of -1, which refers to no data row.
            if (e.RowIndex > -1)
            {
                // The bound data must supply columns named 股票代码 and 股票名称 for these lookups.
                securityId = newShareDataGridView.Rows[e.RowIndex].Cells["股票代码"].Value.ToString();
                securityName = newShareDataGridView.Rows[e.RowIndex].Cells["股票名称"].Value.ToString();
                if (null != this.OnSecurityIdChange)
                {
                    this.OnSecurityIdChange.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
