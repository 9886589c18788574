/*
 * Declares an empty class whose only member is a parameterless constructor that does nothing.
 */
namespace BRITEZA.XTrend.GDI
{
    public class ConditionStockManager
    {
        public ConditionStockManager()
        {
        }
    }
}
