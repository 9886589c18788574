/*
 * Byte-backed exchanges; Shanghai aliases SHEx, so both names mean 1.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public enum SecurityExchange : byte
    {
        ALL = 0x00,
        SHEx = 0x01,
        SZEx = 0x02,
        HKEx = 0x03,
        Shanghai = SHEx
    }
}
