/*
 * Exposes a factory and an identity, plus a login call that takes a user id and password.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public interface IRemoting
    {
        IDBYFactory RENRILINFactory
        {
            get;
        }

        Identity Identity
        {
            get;
        }

        void Login(string userId, string password);
    }
}
