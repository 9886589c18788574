// Stand-in for the commands of the application framework (BRITEZA.RENRILIN.MVC.Commands): named
// commands run by their [CommandHandler] methods and started from menu items and buttons.
// Written from the program's callers.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BRITEZA.RENRILIN.MVC.Commands
{
    public enum CommandStatus
    {
        Enabled,
        Disabled
    }

    /// <summary>
    /// Marks a method (object sender, EventArgs e) that runs when the named command executes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CommandHandlerAttribute : Attribute
    {
        private readonly string commandName;

        public CommandHandlerAttribute(string commandName)
        {
            this.commandName = commandName;
        }

        public string CommandName
        {
            get { return commandName; }
        }
    }

    public class Command
    {
        private readonly List<KeyValuePair<object, EventHandler>> handlers = new List<KeyValuePair<object, EventHandler>>();
        private readonly List<object> invokers = new List<object>();
        private CommandStatus status = CommandStatus.Enabled;

        /// <summary>
        /// Runs every handler of the command, in the order they were added; a command without
        /// handlers does nothing.
        /// </summary>
        public void Execute()
        {
            KeyValuePair<object, EventHandler>[] snapshot;
            lock (handlers)
            {
                snapshot = handlers.ToArray();
            }
            foreach (KeyValuePair<object, EventHandler> handler in snapshot)
            {
                handler.Value(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The invoker's event (a menu item's or button's Click) executes the command; the
        /// invoker is enabled as the command is.
        /// </summary>
        public void AddInvoker(object invoker, string eventName)
        {
            EventInfo evt = invoker.GetType().GetEvent(eventName);
            MethodInfo method = typeof(Command).GetMethod("OnInvoked", BindingFlags.NonPublic | BindingFlags.Instance);
            evt.AddEventHandler(invoker, Delegate.CreateDelegate(evt.EventHandlerType, this, method));
            invokers.Add(invoker);
            ApplyStatus(invoker);
        }

        /// <summary>
        /// Setting it enables or disables every invoker of the command.
        /// </summary>
        public CommandStatus Status
        {
            get { return status; }
            set
            {
                status = value;
                foreach (object invoker in invokers)
                {
                    ApplyStatus(invoker);
                }
            }
        }

        private void ApplyStatus(object invoker)
        {
            PropertyInfo enabled = invoker.GetType().GetProperty("Enabled", typeof(bool));
            if (enabled != null)
            {
                enabled.SetValue(invoker, status == CommandStatus.Enabled, null);
            }
        }

        private void OnInvoked(object sender, EventArgs e)
        {
            Execute();
        }

        internal void AddHandler(object target, MethodInfo method)
        {
            EventHandler handler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), target, method);
            lock (handlers)
            {
                handlers.Add(new KeyValuePair<object, EventHandler>(target, handler));
            }
        }

        internal void RemoveHandlers(object target)
        {
            lock (handlers)
            {
                handlers.RemoveAll(delegate(KeyValuePair<object, EventHandler> h) { return ReferenceEquals(h.Key, target); });
            }
        }
    }
}
