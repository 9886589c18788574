/*
 * Declares a byte-array transform delegate and the local storage modes.
 */
namespace BRITEZA.RENRILIN.Entity.Interface {
    public delegate byte[] ZLibDelegate(byte[] buf);
    public enum LocalDBType {
        Normal,         //普通的模式
        Zip,
        Compression
    }
}
