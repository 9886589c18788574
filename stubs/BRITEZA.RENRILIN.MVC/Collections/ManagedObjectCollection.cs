// Stand-in for the object collections of the application framework's work item (WorkItem.Items
// and WorkItem.Commands). Written from the program's callers.
using System;
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.MVC.Collections
{
    /// <summary>
    /// Objects of a work item by id. Each object is in it once; adding it again does nothing.
    /// </summary>
    public class ManagedObjectCollection<TItem>
    {
        private readonly Action<object> added;
        private readonly Action<object> removed;
        private readonly Func<string, TItem> create;
        private readonly Dictionary<string, TItem> byId = new Dictionary<string, TItem>();
        private readonly Dictionary<object, string> ids = new Dictionary<object, string>(ReferenceComparer.Instance);

        internal ManagedObjectCollection(Action<object> added, Action<object> removed, Func<string, TItem> create)
        {
            this.added = added;
            this.removed = removed;
            this.create = create;
        }

        /// <summary>
        /// The object under the id; a collection that makes its objects on demand makes a missing one.
        /// </summary>
        public TItem this[string id]
        {
            get
            {
                TItem item;
                if (!byId.TryGetValue(id, out item) && create != null)
                {
                    item = create(id);
                    Add(item, id);
                }
                return item;
            }
        }

        public bool Contains(string id)
        {
            return byId.ContainsKey(id);
        }

        /// <summary>
        /// The object under the id, or null when there is none.
        /// </summary>
        public object Get(string id)
        {
            TItem item;
            return byId.TryGetValue(id, out item) ? (object)item : null;
        }

        public T Get<T>(string id)
        {
            object item = Get(id);
            return item is T ? (T)item : default(T);
        }

        /// <summary>
        /// Creates an object of T with its parameterless constructor and adds it under the id.
        /// </summary>
        public T AddNew<T>(string id)
        {
            return (T)AddNew(typeof(T), id);
        }

        public object AddNew(Type type, string id)
        {
            object item = Activator.CreateInstance(type);
            Add((TItem)item, id);
            return item;
        }

        public void Add(TItem item)
        {
            Add(item, null);
        }

        /// <summary>
        /// Adds the object under the id (a new one when null) and builds it up. An object that is
        /// already here stays as it is.
        /// </summary>
        public void Add(TItem item, string id)
        {
            if (ContainsObject(item))
            {
                return;
            }
            if (id == null)
            {
                id = Guid.NewGuid().ToString();
            }
            byId.Add(id, item);
            ids.Add(item, id);
            if (added != null)
            {
                added(item);
            }
        }

        /// <summary>
        /// Takes the object out and frees its id; an object that is not here is passed over.
        /// </summary>
        public void Remove(TItem item)
        {
            string id;
            if (item == null || !ids.TryGetValue(item, out id))
            {
                return;
            }
            ids.Remove(item);
            byId.Remove(id);
            if (removed != null)
            {
                removed(item);
            }
        }

        internal bool ContainsObject(object item)
        {
            return item != null && ids.ContainsKey(item);
        }

        internal TItem[] Values
        {
            get
            {
                TItem[] values = new TItem[byId.Count];
                byId.Values.CopyTo(values, 0);
                return values;
            }
        }
    }
}
