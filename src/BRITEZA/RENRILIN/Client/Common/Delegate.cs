/*
 * Declares two delegate types: a parameterless notification and a bool-driven callback that
 * returns an integer.
 */
namespace BRITEZA.RENRILIN.Client.Common
{
    public delegate void ShowHandler();

    public delegate int TransFSPeriods(bool baseData);

}
