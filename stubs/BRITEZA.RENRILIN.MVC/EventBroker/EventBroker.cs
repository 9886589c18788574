// Stand-in for the event broker of the application framework (BRITEZA.RENRILIN.MVC.EventBroker):
// events published and methods subscribed under a topic string, connected when their objects are
// added to a work item. Written from the program's callers.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace BRITEZA.RENRILIN.MVC.EventBroker
{
    /// <summary>
    /// How far a publication reaches. The program has one work item, so every scope reaches every
    /// subscriber of the topic in it.
    /// </summary>
    public enum PublicationScope
    {
        WorkItem,
        Application,
        Process,
        Global
    }

    /// <summary>
    /// Marks a public event whose raising reaches the subscribers of the topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public class EventPublicationAttribute : Attribute
    {
        private readonly string topic;
        private readonly PublicationScope scope;

        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            this.topic = topic;
            this.scope = scope;
        }

        public string Topic
        {
            get { return topic; }
        }

        public PublicationScope Scope
        {
            get { return scope; }
        }
    }

    /// <summary>
    /// Marks a public method (object sender, TArgs e) called for each publication of the topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class EventSubscriptionAttribute : Attribute
    {
        private readonly string topic;

        public EventSubscriptionAttribute(string topic)
        {
            this.topic = topic;
        }

        public string Topic
        {
            get { return topic; }
        }
    }

    /// <summary>
    /// One topic of a work item: its publications and its subscribers. The broker is attached to
    /// the publishers' events only while the topic has a subscriber, so a publisher that tests
    /// its event for null sees whether anyone listens.
    /// </summary>
    internal class EventTopic
    {
        private class Publication
        {
            public object Publisher;
            public EventInfo Event;
            public Delegate Handler;
        }

        private class Subscription
        {
            public object Subscriber;
            public MethodInfo Method;
            public Type ArgsType;
        }

        /// <summary>
        /// The handler attached to a publisher's event: hands every raise to the topic.
        /// </summary>
        private class Relay<TArgs>
        {
            private readonly EventTopic topic;

            public Relay(EventTopic topic)
            {
                this.topic = topic;
            }

            public void Raise(object sender, TArgs e)
            {
                topic.Fire(sender, e);
            }
        }

        private readonly string name;
        private readonly List<Publication> publications = new List<Publication>();
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public EventTopic(string name)
        {
            this.name = name;
        }

        public void AddPublication(object publisher, EventInfo evt)
        {
            Type argsType = evt.EventHandlerType.GetMethod("Invoke").GetParameters()[1].ParameterType;
            object relay = Activator.CreateInstance(typeof(Relay<>).MakeGenericType(argsType), this);
            Publication publication = new Publication();
            publication.Publisher = publisher;
            publication.Event = evt;
            publication.Handler = Delegate.CreateDelegate(evt.EventHandlerType, relay, relay.GetType().GetMethod("Raise"));
            lock (this)
            {
                publications.Add(publication);
                if (subscriptions.Count > 0)
                {
                    publication.Event.AddEventHandler(publisher, publication.Handler);
                }
            }
        }

        public void AddSubscription(object subscriber, MethodInfo method)
        {
            Subscription subscription = new Subscription();
            subscription.Subscriber = subscriber;
            subscription.Method = method;
            subscription.ArgsType = method.GetParameters()[1].ParameterType;
            lock (this)
            {
                subscriptions.Add(subscription);
                if (subscriptions.Count == 1)
                {
                    foreach (Publication publication in publications)
                    {
                        publication.Event.AddEventHandler(publication.Publisher, publication.Handler);
                    }
                }
            }
        }

        /// <summary>
        /// Takes out the object's publications and subscriptions.
        /// </summary>
        public void Remove(object item)
        {
            lock (this)
            {
                bool listened = subscriptions.Count > 0;
                subscriptions.RemoveAll(delegate(Subscription s) { return ReferenceEquals(s.Subscriber, item); });
                foreach (Publication publication in publications.ToArray())
                {
                    bool mine = ReferenceEquals(publication.Publisher, item);
                    if (mine)
                    {
                        publications.Remove(publication);
                    }
                    if (listened && (mine || subscriptions.Count == 0))
                    {
                        publication.Event.RemoveEventHandler(publication.Publisher, publication.Handler);
                    }
                }
            }
        }

        /// <summary>
        /// Calls the subscribers present when the event was raised, in the order they came, on
        /// the raising thread, with the same sender and arguments (null included). A subscriber
        /// whose argument type does not take the arguments is passed over; an exception in one
        /// subscriber does not stop the others and is thrown once all have run.
        /// </summary>
        private void Fire(object sender, object e)
        {
            Subscription[] snapshot;
            lock (this)
            {
                snapshot = subscriptions.ToArray();
            }
            List<Exception> errors = null;
            foreach (Subscription subscription in snapshot)
            {
                if (e != null && !subscription.ArgsType.IsInstanceOfType(e))
                {
                    continue;
                }
                lock (this)
                {
                    // Left the work item while an earlier subscriber ran.
                    if (!subscriptions.Contains(subscription))
                    {
                        continue;
                    }
                }
                try
                {
                    subscription.Method.Invoke(subscription.Subscriber, new object[] { sender, e });
                }
                catch (TargetInvocationException ex)
                {
                    if (errors == null)
                    {
                        errors = new List<Exception>();
                    }
                    errors.Add(ex.InnerException);
                }
            }
            if (errors != null)
            {
                if (errors.Count == 1)
                {
                    ExceptionDispatchInfo.Capture(errors[0]).Throw();
                }
                throw new AggregateException(string.Format("Subscribers of {0} failed.", name), errors);
            }
        }
    }
}
