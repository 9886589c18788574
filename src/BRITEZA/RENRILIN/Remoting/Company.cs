/*
 * Byte-backed enum of four companies, passed to IDBYFactory's longer Authenication overload.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public enum Company : byte
    {        
        BRITEZA,        
        VelneMex,         
        SELDAVEX,         
        GALVONIX
    }
}
