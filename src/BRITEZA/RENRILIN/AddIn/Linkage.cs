/*
 * Describes one event-to-method connection between two add-in contents. The active side names an
 * event by Key, and the passive side names the method that should handle it. LinkageAdvObject adds
 * the handler Type, which is used only while matching sides. A new Linkage creates both side
 * objects, so callers can set their Object and Key directly.
 */
using System;

namespace BRITEZA.RENRILIN.AddIn {
    public class Linkage<T> {
        private LinkageObject<T> activeObj = new LinkageObject<T>();
        private LinkageObject<T> passiveObj = new LinkageObject<T>();

        public LinkageObject<T> ActiveObject {
            get { return activeObj; }
            set { activeObj = value; }
        }
        public LinkageObject<T> PassiveObject {
            get { return passiveObj; }
            set { passiveObj = value; }
        }
    }

    public class LinkageObject<T> {
        private T obj;
        private string key;

        public T Object {
            get { return obj; }
            set { obj = value; }
        }

        public string Key {
            get { return key; }
            set { key = value; }
        }
    }

    /// <summary>
    /// Extends a side with the delegate type that GetLinkageList compares when pairing an event
    /// with a method.
    /// </summary>
    public class LinkageAdvObject<T> : LinkageObject<T> {
        private Type type;

        public Type Type {
            get { return type; }
            set { type = value; }
        }
    }
}
