using System.Windows.Forms;
using static BRITEZA.XTrend.Common.Custom;

namespace BRITEZA.XTrend.Modules
{
    public partial class CompanyProfitCompare : UserControl
    {
    }
}
