// Stand-in for BRITEZA.RENRILIN.MVC.WorkItem of the application framework: the container that
// holds the program's objects, services, commands, state and workspaces, and that injects and
// wires every object added to it. Written from the program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.Collections;
using BRITEZA.RENRILIN.MVC.Commands;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.RENRILIN.MVC
{
    public class WorkItem
    {
        private readonly ManagedObjectCollection<object> items;
        private readonly ManagedObjectCollection<Command> commands;
        private readonly ServiceCollection services;
        private readonly WorkspaceCollection workspaces = new WorkspaceCollection();
        private readonly UIExtensionSiteCollection uiExtensionSites = new UIExtensionSiteCollection();
        private readonly State state = new State();
        private readonly Dictionary<string, EventTopic> topics = new Dictionary<string, EventTopic>();
        // Objects an item brought in with it ([CreateNew] values, smart parts found among its
        // controls); they leave the work item after it.
        private readonly Dictionary<object, List<object>> owned = new Dictionary<object, List<object>>(ReferenceComparer.Instance);

        public WorkItem()
        {
            items = new ManagedObjectCollection<object>(BuildUp, TearDown, null);
            // A command is made on first use of its name, so invokers and handlers can meet in
            // either order.
            commands = new ManagedObjectCollection<Command>(null, null, delegate(string name) { return new Command(); });
            services = new ServiceCollection(this);
        }

        public ManagedObjectCollection<object> Items { get { return items; } }

        public ServiceCollection Services { get { return services; } }

        public WorkspaceCollection Workspaces { get { return workspaces; } }

        public ManagedObjectCollection<Command> Commands { get { return commands; } }

        public State State { get { return state; } }

        public UIExtensionSiteCollection UIExtensionSites { get { return uiExtensionSites; } }

        /// <summary>
        /// Called once by the application start, after the shell and the services are in place.
        /// </summary>
        internal void Run()
        {
            OnRunStarted();
        }

        protected virtual void OnRunStarted()
        {
        }

        private EventTopic GetTopic(string name)
        {
            lock (topics)
            {
                EventTopic topic;
                if (!topics.TryGetValue(name, out topic))
                {
                    topic = new EventTopic(name);
                    topics.Add(name, topic);
                }
                return topic;
            }
        }

        /// <summary>
        /// Injects and wires an object that has just entered Items: services and new instances
        /// into its properties, its publications, subscriptions and command handlers, and the
        /// smart parts and workspaces among its controls. All of it is done when Add returns.
        /// </summary>
        private void BuildUp(object item)
        {
            Type type = item.GetType();
            Controller controller = item as Controller;
            if (controller != null)
            {
                controller.WorkItem = this;
            }

            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetSetMethod() == null || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                if (Attribute.IsDefined(property, typeof(ServiceDependencyAttribute), true))
                {
                    // A service that is not registered is not injected; the property keeps its value.
                    object service = services.Get(property.PropertyType);
                    if (service != null)
                    {
                        property.SetValue(item, service, null);
                    }
                }
                else if (Attribute.IsDefined(property, typeof(CreateNewAttribute), true))
                {
                    object created = Activator.CreateInstance(property.PropertyType);
                    items.Add(created);
                    Own(item, created);
                    property.SetValue(item, created, null);
                }
            }

            foreach (EventInfo evt in type.GetEvents(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (EventPublicationAttribute publication in evt.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    GetTopic(publication.Topic).AddPublication(item, evt);
                }
            }

            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (EventSubscriptionAttribute subscription in Attribute.GetCustomAttributes(method, typeof(EventSubscriptionAttribute), true))
                {
                    GetTopic(subscription.Topic).AddSubscription(item, method);
                }
                foreach (CommandHandlerAttribute handler in Attribute.GetCustomAttributes(method, typeof(CommandHandlerAttribute), true))
                {
                    commands[handler.CommandName].AddHandler(item, method);
                }
            }

            Control control = item as Control;
            if (control != null)
            {
                IWorkspace workspace = item as IWorkspace;
                if (workspace != null && !string.IsNullOrEmpty(control.Name))
                {
                    workspaces.Register(control.Name, workspace);
                }
                AddSmartParts(item, control);
            }

            IComponent component = item as IComponent;
            if (component != null)
            {
                // A disposed component leaves the work item by itself.
                component.Disposed += OnComponentDisposed;
            }
        }

        /// <summary>
        /// Adds the [SmartPart] controls and the workspaces below a control that was added. Each
        /// one builds up its own subtree, so the walk does not go into it.
        /// </summary>
        private void AddSmartParts(object owner, Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is IWorkspace || Attribute.IsDefined(child.GetType(), typeof(SmartPartAttribute), true))
                {
                    if (!items.ContainsObject(child))
                    {
                        // Control names repeat across views, so the part gets a generated id.
                        items.Add(child);
                        Own(owner, child);
                    }
                }
                else
                {
                    AddSmartParts(owner, child);
                }
            }
        }

        private void Own(object owner, object item)
        {
            List<object> list;
            if (!owned.TryGetValue(owner, out list))
            {
                list = new List<object>();
                owned.Add(owner, list);
            }
            list.Add(item);
        }

        private void OnComponentDisposed(object sender, EventArgs e)
        {
            items.Remove(sender);
        }

        /// <summary>
        /// Undoes BuildUp for an object that left Items, and removes what it brought in.
        /// </summary>
        private void TearDown(object item)
        {
            IComponent component = item as IComponent;
            if (component != null)
            {
                component.Disposed -= OnComponentDisposed;
            }

            EventTopic[] all;
            lock (topics)
            {
                all = new EventTopic[topics.Count];
                topics.Values.CopyTo(all, 0);
            }
            foreach (EventTopic topic in all)
            {
                topic.Remove(item);
            }
            foreach (Command command in commands.Values)
            {
                command.RemoveHandlers(item);
            }

            Control control = item as Control;
            if (control != null && item is IWorkspace)
            {
                workspaces.Unregister(control.Name, (IWorkspace)item);
            }

            List<object> list;
            if (owned.TryGetValue(item, out list))
            {
                owned.Remove(item);
                // On the UI thread, what it brought in leaves once the handler that removed it has
                // run, so a controller made for a view still reaches its subscribers after the view
                // closed.
                SendOrPostCallback remove = delegate
                {
                    foreach (object o in list)
                    {
                        items.Remove(o);
                    }
                };
                SynchronizationContext ui = SynchronizationContext.Current as WindowsFormsSynchronizationContext;
                if (ui != null)
                {
                    ui.Post(remove, null);
                }
                else
                {
                    remove(null);
                }
            }
        }
    }

    /// <summary>
    /// Values kept for the whole work item under a string key; a key never set reads as null.
    /// </summary>
    public class State
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string key]
        {
            get
            {
                lock (values)
                {
                    object value;
                    values.TryGetValue(key, out value);
                    return value;
                }
            }
            set
            {
                lock (values)
                {
                    values[key] = value;
                }
            }
        }
    }

    /// <summary>
    /// The work item's services, one instance per type it is registered as.
    /// </summary>
    public class ServiceCollection
    {
        private readonly WorkItem workItem;
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        internal ServiceCollection(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>
        /// Registers a service under the type its [Service] attribute names (its own type when it
        /// has none) and builds it up, so its publications reach the event broker.
        /// </summary>
        public void Add(object service)
        {
            Type registerAs = service.GetType();
            ServiceAttribute attribute = (ServiceAttribute)Attribute.GetCustomAttribute(registerAs, typeof(ServiceAttribute), true);
            if (attribute != null)
            {
                registerAs = attribute.RegisterAs;
            }
            lock (services)
            {
                services[registerAs] = service;
            }
            workItem.Items.Add(service);
        }

        /// <summary>
        /// The service registered as T, or null when there is none.
        /// </summary>
        public T Get<T>()
        {
            object service = Get(typeof(T));
            return service == null ? default(T) : (T)service;
        }

        internal object Get(Type type)
        {
            lock (services)
            {
                object service;
                services.TryGetValue(type, out service);
                return service;
            }
        }
    }

    /// <summary>
    /// The workspaces of the work item, by their control Name.
    /// </summary>
    public class WorkspaceCollection
    {
        private readonly Dictionary<string, IWorkspace> workspaces = new Dictionary<string, IWorkspace>();

        /// <summary>
        /// The workspace of that name, or null when none is registered.
        /// </summary>
        public IWorkspace this[string name]
        {
            get
            {
                IWorkspace workspace;
                workspaces.TryGetValue(name, out workspace);
                return workspace;
            }
        }

        public bool Contains(string name)
        {
            return workspaces.ContainsKey(name);
        }

        internal void Register(string name, IWorkspace workspace)
        {
            workspaces[name] = workspace;
        }

        internal void Unregister(string name, IWorkspace workspace)
        {
            if (name != null && this[name] == workspace)
            {
                workspaces.Remove(name);
            }
        }
    }

    /// <summary>
    /// Object identity for the collections that must tell apart objects with their own Equals.
    /// </summary>
    internal sealed class ReferenceComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceComparer Instance = new ReferenceComparer();

        bool IEqualityComparer<object>.Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }

        int IEqualityComparer<object>.GetHashCode(object obj)
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }
}
