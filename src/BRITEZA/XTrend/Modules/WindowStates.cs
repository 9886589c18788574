/*
 * Lists two window states with explicit values 1 and 2; the default value 0 matches neither.
 */
namespace BRITEZA.XTrend.Modules
{
    public enum WindowStates
    {
        ws_cllaps=1,
        ws_expand=2
    }
}
