/*
 * Hands out the IFinanceScript in ifs, or a ClientDataControl when ifs is null.
 */
using BRITEZA.XTrend.FS.DataInterface;

namespace BRITEZA.XTrend.FS.ClientData
{
    public class ScriptFunctionFactory
    {
        static IFinanceScript ifs;
        public static IFinanceScript CreateFinanceInterface()
        {
            // While ifs stays null, each call builds a separate ClientDataControl.
            if (ifs == null) return new ClientDataControl();
            return ifs;
        }
    }
}
