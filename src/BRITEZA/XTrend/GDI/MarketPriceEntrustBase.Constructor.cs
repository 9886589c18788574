/*
 * Builds the diagram through the designer's InitializeComponent and starts with the price board
 * hidden.
 */
namespace BRITEZA.XTrend.GDI
{
    using System.Windows.Forms;
    using static BRITEZA.XTrend.Common.Custom;
    using BRITEZA.XTrend.Data;

    public partial class MarketPriceEntrustBase : JBoundsDiagram
    {

        public MarketPriceEntrustBase()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();

            this.isShowPriceBoard = false;

        }

    }
}
