/*
 * Takes arbitrary values through params object[], so argument order and types are unchecked.
 */
namespace BRITEZA.RENRILIN.Remoting
{
    public interface IUserCompaintPromt
    {
        void AddToComplait(params object[] pars);
    }
}
