/*
 * Base views that host one chart of type T filling the whole control; StockChartView adds
 * PageUp/PageDown stepping through the security list from that chart.
 */
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Provides some common implementation of stock views.
    /// </summary>
    /// <typeparam name="T">图表类型</typeparam>
    public class JStockView<T> : BRITEZA.XTrend.Controls.JUserControl
        where T : BRITEZA.XTrend.GDI.JStyleChart, new()
    {
        /// <summary>
        /// Built in the constructor through T's parameterless constructor, which the new()
        /// constraint guarantees.
        /// </summary>
        private T dataChart;
        protected T DataChart { get { return this.dataChart; } }

        /// <summary>
        /// The chart fills the whole view.
        /// </summary>
        public JStockView()
        {
            InitializeComponent();
            this.dataChart = new T();
            this.dataChart.Dock = DockStyle.Fill;
            this.Controls.Add(this.dataChart);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StockView
            // 
            this.Name = "JStockView";
            this.ResumeLayout(false);
        }
    }

    public class StockChartView<T> : JStockView<T>
        where T : BRITEZA.XTrend.GDI.JStyleChart, new()
    {
        public StockChartView()
        {
            this.DataChart.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.PageUp:
                        BRITEZA.XTrend.Common.Custom.Data.Next(-1);
                        break;
                    case Keys.PageDown:
                        BRITEZA.XTrend.Common.Custom.Data.Next(1);
                        break;
                }
                // Full type names are compared, so only a chart of exactly WareHouseReportChart
                // sets the flag, and it does so on any key, not only the paging keys.
                if (typeof(T).FullName == typeof(BRITEZA.XTrend.GDI.WareHouseReportChart).FullName)
                {
                    BRITEZA.XTrend.Common.Custom.fromzone = true;
                }
            };
        }

    }
}
