/*
 * Byte-backed node kinds: User 0, System 1, Custom 2.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public enum NodeType : byte
    {
        User = 0x00,
        System = 0x01,
        Custom = 0x02
    }
}
