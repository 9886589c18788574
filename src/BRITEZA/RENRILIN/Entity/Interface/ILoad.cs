/*
 * Types load themselves from a byte buffer, and the ref offset returns the updated read position
 * to the caller.
 */
namespace BRITEZA.RENRILIN.Entity.Interface {
    public interface ILoad {
        void Load(byte[] blob, ref int i);
    }
}
