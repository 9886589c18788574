/*
 * Holds static helpers for hosting add-ins. ExecuteAsync runs work on a background thread and
 * marshals completion and errors back through an ISynchronizeInvoke. Reflection helpers read
 * attributes, set properties from strings and read embedded resources. The nested IO class scans
 * the AddIns folder beside the application for DLLs, caches the attributed types it finds in one
 * shared static list and creates instances. The nested Linkage class pairs published events with
 * subscribing methods across add-in parts: GetLinkageList builds the pairs, BuildLinkageHandler
 * subscribes them and DestroyLinkageHandler clears the events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;

namespace BRITEZA.RENRILIN.AddIn {
    public class Utilities {
        public const string OnLoad = "topic://BRITEZA.RENRILIN.Interface/AddIn/OnLoad";

        /// <summary>
        /// Runs asyncAction off the caller's thread, then syncAction, and sends any exception to
        /// exceptionAction. Here Action is the nested delegate declared below, which shadows
        /// System.Action inside this class.
        /// </summary>
        public static void ExecuteAsync(Action asyncAction, Action syncAction, Action<Exception> exceptionAction, System.ComponentModel.ISynchronizeInvoke obj) {
            // With no invoker, no action runs at all, not even exceptionAction.
            if (obj == null) {
                Console.WriteLine("SynchronizeInvoke object is null!");
                return;
            }

            // This empty delegate only supplies a BeginInvoke whose completion callback runs on a
            // thread-pool thread; that callback does the real work.
            Action action = new Action(() => { });
            action.BeginInvoke(delegate(IAsyncResult result) {
                try {
                    if (asyncAction != null) {
                        asyncAction();
                    }

                    if (syncAction != null) {
                        // Invoke blocks this background thread until syncAction has finished on
                        // the invoker's thread.
                        if(obj.InvokeRequired){
                            obj.Invoke(syncAction, null);
                        }else{
                            syncAction();
                        }
                    }
                } catch (Exception ex) {
                    // Exceptions from either asyncAction or syncAction land here; with no
                    // exceptionAction they are swallowed.
                    if (exceptionAction != null) {
                        if (obj.InvokeRequired) {
                            obj.Invoke(exceptionAction, new object[] { ex });
                        } else {
                            exceptionAction(ex);
                        }
                    }
                } finally {
                    // Completes the BeginInvoke call whether or not the work threw.
                    action.EndInvoke(result);
                }
            }, null);
        }

        /// <summary>
        /// 获得自定义特性
        /// </summary>
        /// <typeparam name="T">Attribute门子类</typeparam>
        /// <param name="memberName">成员名称</param>
        /// <param name="obj">拥有成员的对象</param>
        public static T GetAttribute<T>(string memberName, object obj) where T : Attribute {
            // GetMember finds public members with this name, overloads included. The first member
            // carrying T, inherited attributes counted, supplies the result.
            MemberInfo[] members = obj.GetType().GetMember(memberName);
            foreach (MemberInfo mi in members) {
                object[] attrs = mi.GetCustomAttributes(typeof(T), true);
                if (attrs.Length > 0)
                    return (T)attrs[0];
            }
            // No member with that name, or none carrying T.
            return null;
        }

        /// <summary>
        /// Reads one named entry from the type's embedded .resources stream, returning null for a
        /// null or empty name.
        /// </summary>
        public static object GetManifestResourceObject(string resourceName, Type type) {
            if (!string.IsNullOrEmpty(resourceName)) {
                // The stream name comes from the type's ToString, its full name for ordinary
                // types; for example, Ns.MainForm reads Ns.MainForm.resources.
                using (
                    Stream stream = type.Assembly.GetManifestResourceStream(string.Format("{0}.resources", type))
                ) {
                    using (ResourceReader reader = new ResourceReader(stream)) {
                        string typeName;
                        byte[] value;
                        reader.GetResourceData(resourceName, out typeName, out value);

                        if (typeName != null) {
                            // Entries of built-in kinds are stored as type codes rather than
                            // serialized objects, so they are read through the enumerator, which
                            // converts them back to values.
                            if (typeName.StartsWith("ResourceTypeCode.")) {
                                IDictionaryEnumerator en = reader.GetEnumerator();
                                while (en.MoveNext()) {
                                    if (resourceName.Equals(en.Key)) {
                                        return en.Value;
                                    }
                                }
                                return null;
                            }
                            // Any other entry holds binary-serialized bytes, which are
                            // deserialized into an object here.
                            BinaryFormatter bf = new BinaryFormatter();
                            using (MemoryStream ms = new MemoryStream(value)) {
                                return bf.Deserialize(ms);
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Assigns a string to a public property, converting it to the property's type. A missing
        /// or read-only property is left alone without error.
        /// </summary>
        public static void SetPropertyValue(string propertyName, string value, object obj) {
            PropertyInfo property = obj.GetType().GetProperty(propertyName);
            if (property != null && property.CanWrite) {
                if (property.PropertyType.Equals(typeof(System.String))) {
                    property.SetValue(obj, value, null);
                } else if (property.PropertyType.IsEnum) {
                    // Enum.Parse matches names case-sensitively, also accepts numeric text and
                    // throws on an unknown name.
                    property.SetValue(obj, Enum.Parse(property.PropertyType, value), null);
                } else {
                    // Otherwise it looks for a public static conversion on the property type. For
                    // example, an int property matches int.Parse(string), so "42" becomes 42; with
                    // no such method nothing is set.
                    MethodInfo[] mis = property.PropertyType.GetMethods();
                    foreach (MethodInfo method in mis) {
                        //寻找静态方法，且只接收一个string参数，返回类型与属性类型相同
                        if (method.IsStatic && method.ReturnType.Equals(property.PropertyType) && method.GetParameters().Length == 1 && method.GetParameters()[0].ParameterType == typeof(string)) {
                            property.SetValue(obj, method.Invoke(null, new object[] { value }), null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获得属性名和属性值
        /// </summary>
        /// <typeparam name="T">特定的特性</typeparam>
        /// <param name="obj">对象实例</param>
        public static IList<KeyValuePair<string, string>> GetPropertyNameValues<T>(object obj) where T : Attribute {
            // Collects the name and string value of every public property marked with T, inherited
            // attributes included. Convert.ToString turns a null value into an empty string.
            List<KeyValuePair<string, string>> nameValues = new List<KeyValuePair<string, string>>();
            PropertyInfo[] pis = obj.GetType().GetProperties();
            foreach (PropertyInfo pi in pis) {
                if (pi.IsDefined(typeof(T), true)) {
                    nameValues.Add(new KeyValuePair<string, string>(pi.Name, Convert.ToString(pi.GetValue(obj, null))));
                }
            }
            return nameValues;
        }

        /// <summary>
        /// Properties are taken from the type argument, not from the object. The callback does all
        /// the setting, so a null callback makes this a no-op.
        /// </summary>
        public static void SetInitArgs(object obj, Type type, Action<PropertyInfo> setValue) {
            PropertyInfo[] pis = Array.FindAll<PropertyInfo>(type.GetProperties(), delegate(PropertyInfo pi) {
                return pi.IsDefined(typeof(InitializedArgsAttribute), true);
            }
            );

            if (pis != null && pis.Length > 0) {
                foreach (PropertyInfo pi in pis) {
                    if (setValue != null) {
                        setValue(pi);
                    }
                }
            }
        }

        public class IO {
            private const string AddInsFolderName = "AddIns";
            /// <summary>
            /// One cache shared by all calls, storing entries under the base Attribute type.
            /// Readers filter entries by the attribute's runtime type and rewrap them as the typed
            /// form.
            /// </summary>
            private static List<AddInObjectInfo<Attribute>> addInObjectInfoList = new List<AddInObjectInfo<Attribute>>();

            /// <summary>
            /// Reads only the cache, so it returns nothing until something has loaded add-ins.
            /// </summary>
            public static IList<AddInObjectInfo<T>> GetLoadedAddInObjectInfoList<T>() where T : Attribute {
                return addInObjectInfoList.FindAll((ai) => ai.Attribute is T).ConvertAll<AddInObjectInfo<T>>((ai) => new AddInObjectInfo<T>(ai.FileName, ai.Type, ai.Attribute as T));
            }

            public static AddInObjectInfo<T> GetAddInObjectInfo<T>(string fileName, string typeName) where T : Attribute {
                // Matches the bare file name, as stored by LoadAddInObjects<T>. On a miss, only
                // this one file is loaded, and only for T.
                AddInObjectInfo<Attribute> info = addInObjectInfoList.Find((ai) => ai.FileName == fileName && ai.Type.FullName == typeName && ai.Attribute is T);

                if (info == null) {
                    LoadAddInObjects<T>(Path.Combine(GetAddInFolder(AddInsFolderName), fileName));
                    // The retry keeps the attribute check, so an entry for another attribute type
                    // does not match.
                    info = addInObjectInfoList.Find((ai) => ai.FileName == fileName && ai.Type.FullName == typeName && ai.Attribute is T);
                }

                if (info == null) {
                    return null;
                } else {
                    return new AddInObjectInfo<T>(info.FileName, info.Type, info.Attribute as T);
                }
            }

            /// <summary>
            /// Scans only the top level of AddIns. Each file is searched for both part and
            /// tool-strip attributes, and non-DLL files are skipped by the overload below.
            /// </summary>
            public static void LoadAddInObjects() {
                string[] fileNames = Directory.GetFiles(GetAddInFolder(AddInsFolderName));
                foreach (string fileName in fileNames) {
                    LoadAddInObjects<AddInPartAttribute>(fileName);
                    LoadAddInObjects<AddInToolStripItemAttribute>(fileName);
                }
            }

            /// <summary>
            /// Only existing files with a .dll extension, in any letter case, are loaded. If
            /// GetTypes throws, for example ReflectionTypeLoadException, nothing from that file is
            /// added.
            /// </summary>
            private static void LoadAddInObjects<T>(string fileName) where T : Attribute {
                if (File.Exists(fileName) && Path.GetExtension(fileName).ToLower() == ".dll") {
                    Assembly assembly = Assembly.LoadFrom(fileName);
                    if (assembly != null) {
                        Type[] types = assembly.GetTypes();
                        if (types != null) {
                            foreach (Type type in types) {
                                // Deduplicates by type full name and attribute kind. The same type
                                // from a second file is ignored, but one type may have one entry
                                // per attribute kind.
                                if (!addInObjectInfoList.Exists((ai) => ai.Type.FullName == type.FullName && ai.Attribute is T) && type.IsDefined(typeof(T), true)) {
                                    // Stores Path.GetFileName, so a lookup with "sub\a.dll" never
                                    // matches the stored "a.dll".
                                    addInObjectInfoList.Add(new AddInObjectInfo<Attribute>(Path.GetFileName(fileName), type, type.GetCustomAttributes(typeof(T), true)[0] as Attribute));
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Creates the folder if it is missing, so callers can enumerate or combine paths
            /// without checking.
            /// </summary>
            private static string GetAddInFolder(string folderName) {
                string folderPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folderName);
                if (!Directory.Exists(folderPath)) {
                    Directory.CreateDirectory(folderPath);
                }
                return folderPath;
            }

            /// <summary>
            /// Loads the file from AddIns and instantiates the named type through its public
            /// parameterless constructor. It returns null if the file or type is absent or the type
            /// does not implement IExecuter. The result is not added to the cache.
            /// </summary>
            public static IExecuter CreateExecuter(string fileName, string typeName) {
                string path = Path.Combine(GetAddInFolder(AddInsFolderName), fileName);
                if (File.Exists(path)) {
                    Assembly asmbl = Assembly.LoadFrom(path);
                    Type type = asmbl.GetType(typeName);
                    // The interface lookup ignores case; the type-name lookup does not.
                    if (type != null && type.GetInterface(typeof(IExecuter).FullName, true) != null) {
                        return type.Assembly.CreateInstance(type.FullName, true) as IExecuter;
                    }
                }
                return null;
            }

            public static T CreateObject<T>(string fileName, string typeName) {
                string path = Path.Combine(GetAddInFolder(AddInsFolderName), fileName);
                if (File.Exists(path)) {
                    Assembly asmbl = Assembly.LoadFrom(path);
                    Type type = asmbl.GetType(typeName);

                    // IsSubclassOf is false when the type equals T or when T is an interface, so T
                    // must be a base class; default(T) is returned otherwise.
                    if (type != null && type.IsSubclassOf(typeof(T))) {
                        object obj = type.Assembly.CreateInstance(type.FullName, true);
                        if (obj != null) {
                            return (T)obj;
                        }
                    }
                }
                return default(T);
            }
        }

        /// <summary>
        /// This delegate shadows System.Action within Utilities, so ExecuteAsync's parameters use
        /// this type.
        /// </summary>
        public delegate void Action();
        public delegate T Get<T>();
        public class Linkage {
            /// <summary>
            /// Public instance events marked as publishing linkage; these become the active sides.
            /// </summary>
            private static IList<EventInfo> GetLinkageEvents(Type objectType) {
                List<EventInfo> linkageEvents = new List<EventInfo>();
                EventInfo[] eis = objectType.GetEvents(BindingFlags.Instance | BindingFlags.Public);
                if (eis != null) {
                    foreach (EventInfo ei in eis) {
                        if (ei.IsDefined(typeof(LinkageEventPublicationAttribute), true)) {
                            linkageEvents.Add(ei);
                        }
                    }
                }
                return linkageEvents;
            }

            /// <summary>
            /// Public instance methods marked as subscribing to linkage; these become the passive
            /// sides.
            /// </summary>
            private static IList<MethodInfo> GetLinkageEventuates(Type objectType) {
                List<MethodInfo> linkageEvents = new List<MethodInfo>();
                MethodInfo[] mis = objectType.GetMethods(BindingFlags.Instance | BindingFlags.Public);

                if (mis != null) {
                    foreach (MethodInfo mi in mis) {
                        if (mi.IsDefined(typeof(LinkageEventSubscriptionAttribute), true)) {
                            linkageEvents.Add(mi);
                        }
                    }
                }
                return linkageEvents;
            }

            /// <summary>
            /// Pairs every published event with every subscribing method on a different content
            /// whose handler types are equal. For example, event Changed of type
            /// EventHandler&lt;DataEventArgs&lt;string&gt;&gt; on part A pairs with
            /// OnChanged(object, DataEventArgs&lt;string&gt;) on part B. Two events and three
            /// matching methods can yield up to six linkages.
            /// </summary>
            public static IList<Linkage<T>> GetLinkageList<T>(IList<T> objs) where T : IAddInContent {
                List<Linkage<T>> linkageList = new List<Linkage<T>>();
                List<LinkageAdvObject<T>> activeObjs = new List<LinkageAdvObject<T>>();
                List<LinkageAdvObject<T>> passiveObjs = new List<LinkageAdvObject<T>>();

                foreach (T obj in objs) {
                    IList<EventInfo> eis = GetLinkageEvents(obj.AddPart.GetType());
                    foreach (EventInfo ei in eis) {
                        LinkageAdvObject<T> lao = new LinkageAdvObject<T>();
                        lao.Object = obj;
                        lao.Key = ei.Name;
                        lao.Type = ei.EventHandlerType;
                        activeObjs.Add(lao);
                    }

                    IList<MethodInfo> mis = GetLinkageEventuates(obj.AddPart.GetType());

                    foreach (MethodInfo mi in mis) {
                        // Only two-parameter methods qualify. Their handler type is built as
                        // EventHandler of the second parameter's type, so an event declared as
                        // plain EventHandler never matches.
                        if (mi.GetParameters().Length == 2) {
                            LinkageAdvObject<T> lao = new LinkageAdvObject<T>();
                            lao.Object = obj;
                            lao.Key = mi.Name;
                            lao.Type = typeof(EventHandler<>).MakeGenericType(mi.GetParameters()[1].ParameterType);
                            passiveObjs.Add(lao);
                        }
                    }
                }

                foreach (LinkageAdvObject<T> activeObj in activeObjs) {
                    foreach (LinkageAdvObject<T> passiveObj in passiveObjs) {
                        // Contents are compared with Equals, so a part is never linked to itself.
                        if (!activeObj.Object.Equals(passiveObj.Object) && activeObj.Type.Equals(passiveObj.Type)) {
                            Linkage<T> linkage = new Linkage<T>();
                            linkage.ActiveObject.Object = activeObj.Object;
                            linkage.ActiveObject.Key = activeObj.Key;
                            linkage.PassiveObject.Object = passiveObj.Object;
                            linkage.PassiveObject.Key = passiveObj.Key;
                            linkageList.Add(linkage);
                        }
                    }
                }
                return linkageList;
            }

            /// <summary>
            /// Clears each active event by setting its backing field to null, which drops every
            /// subscriber, not only linked ones. The event must be field-like, with a non-public
            /// field of the same name on its declaring type.
            /// </summary>
            public static void DestroyLinkageHandler<T>(IList<Linkage<T>> linkageList) where T : IAddInContent {
                foreach (Linkage<T> linkage in linkageList) {
                    EventInfo ei = linkage.ActiveObject.Object.AddPart.GetType().GetEvent(linkage.ActiveObject.Key);

                    if (ei != null) {
                        ei.DeclaringType.GetField(linkage.ActiveObject.Key, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(linkage.ActiveObject.Object.AddPart, null);
                    }
                }
            }

            /// <summary>
            /// Subscribes each passive method to its active event. The method name must not be
            /// overloaded on the passive part, because GetMethod(string) then throws
            /// AmbiguousMatchException.
            /// </summary>
            public static void BuildLinkageHandler<T>(IList<Linkage<T>> linkageList) where T : IAddInContent {
                foreach (Linkage<T> linkage in linkageList) {
                    EventInfo ei = linkage.ActiveObject.Object.AddPart.GetType().GetEvent(linkage.ActiveObject.Key);
                    MethodInfo mi = linkage.PassiveObject.Object.AddPart.GetType().GetMethod(linkage.PassiveObject.Key);
                    if (ei != null && mi != null) {
                        // Removing an equal delegate, with the same target and method, before
                        // adding means repeated builds do not subscribe the method twice.
                        ei.RemoveEventHandler(linkage.ActiveObject.Object.AddPart, Delegate.CreateDelegate(ei.EventHandlerType, linkage.PassiveObject.Object.AddPart, mi));
                        ei.AddEventHandler(linkage.ActiveObject.Object.AddPart, Delegate.CreateDelegate(ei.EventHandlerType, linkage.PassiveObject.Object.AddPart, mi));
                    }
                }
            }
        }
    }
}
