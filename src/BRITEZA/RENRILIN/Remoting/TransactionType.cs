/*
 * Byte-backed transaction kinds, from Main 0 through Trader 5.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public enum TransactionType : byte
    {
        Main,
        Account,
        AddStock,
        Holder,
        Seat,
        Trader
    }
}
