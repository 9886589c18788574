// Stand-in for the injection attributes of the application framework
// (BRITEZA.RENRILIN.MVC.ServiceDependency, BRITEZA.RENRILIN.MVC.Service, BRITEZA.RENRILIN.IoC.CreateNew).
// Written from the program's callers.
using System;

namespace BRITEZA.RENRILIN.MVC
{
    /// <summary>
    /// The property receives the work item's service of the property's type when the object is
    /// added to the work item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ServiceDependencyAttribute : Attribute
    {
    }

    /// <summary>
    /// The type a service class is registered as when it is added to WorkItem.Services.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
        private readonly Type registerAs;

        public ServiceAttribute(Type registerAs)
        {
            this.registerAs = registerAs;
        }

        public Type RegisterAs
        {
            get { return registerAs; }
        }
    }
}

namespace BRITEZA.RENRILIN.IoC
{
    /// <summary>
    /// The property receives a new instance of its type, itself added to the same work item, when
    /// the object is added to the work item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CreateNewAttribute : Attribute
    {
    }
}
