/*
 * Lists the three values a container reports or accepts through its Status property.
 */
namespace BRITEZA.RENRILIN.AddIn {
    public enum AddInStatus {
        Run,
        Edit,
        UnCanEdit
    }
}
