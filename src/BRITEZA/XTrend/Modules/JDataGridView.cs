using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 数据表格
    /// </summary>
    public class JDataGridView : DataGridView
    {
        public JDataGridView()
        {
            // The grids are rebound on every refresh of their data; double buffering keeps that
            // from flickering.
            this.DoubleBuffered = true;
        }
    }
}
