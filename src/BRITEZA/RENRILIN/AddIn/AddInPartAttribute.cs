using System;

namespace BRITEZA.RENRILIN.AddIn {
    /// <summary>
    /// Marks a type of an add-in library as a part that a container can show.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class AddInPartAttribute : Attribute {
        public AddInPartAttribute() {
        }
    }

    /// <summary>
    /// Marks a type of an add-in library as an item for a tool strip.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class AddInToolStripItemAttribute : Attribute {
        public AddInToolStripItemAttribute() {
        }
    }

    /// <summary>
    /// Marks a public event that another part can link to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event)]
    public class LinkageEventPublicationAttribute : Attribute {
        public LinkageEventPublicationAttribute() {
        }
    }

    /// <summary>
    /// Marks a public two-parameter method that handles a linked event.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class LinkageEventSubscriptionAttribute : Attribute {
        public LinkageEventSubscriptionAttribute() {
        }
    }
}
