namespace BRITEZA.RENRILIN.Remoting
{
    public enum TopViewPeriod
    {
        Day,
        Week,
        Month
    }
}
