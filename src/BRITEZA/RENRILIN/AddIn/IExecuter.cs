/*
 * Contract for types CreateExecuter instantiates; Start receives the synchronizing invoker to use.
 */
namespace BRITEZA.RENRILIN.AddIn {
    public interface IExecuter {
        void Start(System.ComponentModel.ISynchronizeInvoke invoker);
    }
}
