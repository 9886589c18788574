/*
 * Exposes the AddPart object whose runtime type the linkage helpers reflect over.
 */
namespace BRITEZA.RENRILIN.AddIn {
    public interface IAddInContent {
        object AddPart { get; }
    }
}
