// Stand-in for namespaces of the application framework that the program's files import without
// using a type from them; each needs one type to exist.
namespace BRITEZA.RENRILIN.MVC.WorkItems
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEZA.RENRILIN.MVC.ViewData
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEZA.RENRILIN.MVC.Services
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEZA.RENRILIN.MVC.Controls
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEZA.RENRILIN.MVC.ServiceAgents
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEZA.RENRILIN.MVC.ExceptionHandlers
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEZA.RENRILIN.MVC.Configuration
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEZA.RENRILIN.MVC.ComponentModel
{
    internal static class NamespaceMarker
    {
    }
}
