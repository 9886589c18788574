/*
 * Navigation targets, valued 0 through 7 in declaration order.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public enum NavigationTargetType
    {
        Navigation,
        Command,
        RSS,
        View,
        Game,
        Doing,
        F10,
        Statistics
    }
}
