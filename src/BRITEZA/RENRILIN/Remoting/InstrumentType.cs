/*
 * Instrument categories; Unknown comes last, with int value 3.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public enum InstrumentType
    {
        CNAEquity,
        CNBEquity,
        CNGrowingEquity,
        Unknown
    }
}
