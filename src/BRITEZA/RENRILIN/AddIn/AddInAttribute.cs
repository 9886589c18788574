/*
 * Defines a marker attribute for events, an EventArgs that carries one read-only value, and a
 * record of an add-in type found in an assembly file. That record holds the file name, the type
 * and the attribute that marked it. Its ToString returns the attribute's text, so lists of these
 * records show that text.
 */
using System;

namespace BRITEZA.RENRILIN.AddIn {
    [AttributeUsage(AttributeTargets.Event)]
    public class ProgressEventAttribute : Attribute {
        public ProgressEventAttribute() {
        }
    }

    public class DataEventArgs<T> : EventArgs {
        private T data;
        public DataEventArgs(T data) {
            this.data = data;
        }
        public T Data {
            get { return data; }
        }
    }

    public class AddInObjectInfo<T> where T : Attribute {
        private string fileName;
        private Type type;
        private T attribute;

        public AddInObjectInfo(string fileName, Type type, T attribute) {
            this.fileName = fileName;
            this.type = type;
            this.attribute = attribute;
        }

        public string FileName {
            get { return fileName; }
        }

        public Type Type {
            get { return type; }
        }

        public T Attribute {
            get { return attribute; }
        }

        /// <summary>
        /// Delegates to the stored attribute, so a null attribute makes this throw
        /// NullReferenceException.
        /// </summary>
        public override string ToString() {
            return attribute.ToString();
        }
    }
}
