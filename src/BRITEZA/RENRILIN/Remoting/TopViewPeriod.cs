/*
 * Daily, Weekly and Monthly alias Day, Week and Month; Quarterly follows Monthly, so it is 3.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public enum TopViewPeriod
    {
        Day,
        Week,
        Month,
        Daily = Day,
        Weekly = Week,
        Monthly = Month,
        Quarterly
    }
}
