// Encoding helpers of the stand-in quote servers: bodies are built field by field like the
// client reads them, and item records with the client's own structs (their layout by Marshal,
// their fixed-length strings written in full).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace StandInServer.Quote
{
    public class Wire
    {
        private readonly MemoryStream ms = new MemoryStream();
        private readonly BinaryWriter w;

        public Wire()
        {
            w = new BinaryWriter(ms);
        }

        public Wire Byte(int v) { w.Write((byte)v); return this; }
        public Wire Short(int v) { w.Write((short)v); return this; }
        public Wire Int(int v) { w.Write(v); return this; }
        public Wire Float(float v) { w.Write(v); return this; }

        /// <summary>A code as UTF-16LE bytes resized to the given length (12 = six characters).</summary>
        public Wire Id(string id, int bytes = 12)
        {
            byte[] b = Encoding.Unicode.GetBytes(id ?? string.Empty);
            Array.Resize(ref b, bytes);
            w.Write(b);
            return this;
        }

        public Wire Bytes(byte[] b) { w.Write(b); return this; }

        /// <summary>Each item as the client's struct T, its members set by name from the item.</summary>
        public Wire Items<T>(IEnumerable items)
        {
            foreach (object item in items) w.Write(Record<T>(item));
            return this;
        }

        public byte[] ToArray() { w.Flush(); return ms.ToArray(); }

        /// <summary>Member values by name, for records built up at run time.</summary>
        public class Values : Dictionary<string, object>
        {
            public Values(IDictionary<string, object> values) : base(values) { }
        }

        /// <summary>
        /// The bytes of a T whose fields (or properties) are set from the same-named members of
        /// values (an anonymous object); names match ignoring case and leading underscores.
        /// </summary>
        public static byte[] Record<T>(object values)
        {
            Type type = typeof(T);
            object record = Activator.CreateInstance(type);
            FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            IDictionary<string, object> named = values as IDictionary<string, object>
                ?? values.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(values, null));
            foreach (KeyValuePair<string, object> p in named)
            {
                object v = p.Value;
                PropertyInfo target = type.GetProperty(p.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
                FieldInfo field = fields.FirstOrDefault(f => Norm(f.Name) == Norm(p.Key));
                if (field != null)
                {
                    field.SetValue(record, Convert(v, field.FieldType));
                }
                else if (target != null && target.CanWrite)
                {
                    target.SetValue(record, Convert(v, target.PropertyType), null);
                }
                else
                {
                    throw new MissingMemberException(type.Name, p.Key);
                }
            }
            int size = Marshal.SizeOf(type);
            IntPtr pt = Marshal.AllocHGlobal(size);
            byte[] data = new byte[size];
            try
            {
                Marshal.StructureToPtr(record, pt, false);
                Marshal.Copy(pt, data, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(pt);
            }
            // Marshal keeps a terminating NUL in fixed strings; the client reads them in full.
            List<KeyValuePair<int, FieldInfo>> offsets = fields.Select(f => new KeyValuePair<int, FieldInfo>((int)Marshal.OffsetOf(type, f.Name), f)).OrderBy(x => x.Key).ToList();
            for (int i = 0; i < offsets.Count; i++)
            {
                if (offsets[i].Value.FieldType != typeof(string)) continue;
                int end = i + 1 < offsets.Count ? offsets[i + 1].Key : size;
                byte[] text = Encoding.Unicode.GetBytes((string)offsets[i].Value.GetValue(record) ?? string.Empty);
                Array.Resize(ref text, end - offsets[i].Key);
                text.CopyTo(data, offsets[i].Key);
            }
            return data;
        }

        private static string Norm(string name)
        {
            if (name.StartsWith("m_")) name = name.Substring(2);
            return name.TrimStart('_').ToLowerInvariant();
        }

        private static object Convert(object v, Type t)
        {
            if (t.IsEnum) return Enum.ToObject(t, v);
            return System.Convert.ChangeType(v, t);
        }
    }
}
