/*
 * Byte-backed selector kinds, valued 0 to 3 in order.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public enum SelectorType : byte
    {
        SH,
        SZ,
        SMB,
        Custom
    }
}
