/*
 * Byte-backed enum of four account kinds, valued zero to three.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public enum AccountType : byte
    {
         
        Trade, //交易账户
         
        LegalPerson, //法人账户
         
        Common, //虚拟账户
         
        QFII //QFII虚拟账户（不用）
    }
}
