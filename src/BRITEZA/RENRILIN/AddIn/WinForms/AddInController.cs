/*
 * Hosts add-in documents (AddInPanel instances) inside an IWorkspace and builds the host's tool
 * strips, menus and pop-up forms from configuration objects that callers supply through delegates.
 * Documents are created, loaded from scheme or scene files, saved and closed here, and each panel
 * and add-in part is kept registered in WorkItem.Items while it is open. Shared state lives in the
 * State bag: the primary key type under "_pk", a running document counter under "_doc_id", and
 * per-document status flags under "_status_<name>". Switching documents reads the key value from
 * the active part first, then writes it into the newly active part. Values are read and written
 * through properties marked with AddInParameterAttribute, found by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn.WinForms.Docking;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using Timer = System.Timers.Timer;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// Key forwarding depends on PKeyType being set. While it is null, GetValue matches no property
    /// and returns null, and OnWorkItemAdded wires no SetStock handlers.
    /// </summary>
    public class AddInController : Controller
    {
        /// <summary>
        /// Published at WorkItem scope. A load that creates a panel raises it twice: step 1 of 2
        /// with a message, then step 2 of 2 with empty text from a finally block, so subscribers
        /// get the closing step even when loading throws.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Interface/AddIn/OnLoad", PublicationScope.WorkItem)]
        public event EventHandler<DataEventArgs<ProgressData>> OnLoad;

        /// <summary>
        /// Each configured entry's PersistString must split on commas into exactly two parts, which
        /// go to CreateExecuter. For example "a,b" is used, while "a" or "a,b,c" is skipped. A
        /// created executer is added to WorkItem.Items before Start is called with the invoker. A
        /// null delegate, a null result or a null item array does nothing.
        /// </summary>
        public void Load(Utilities.Get<Executer> get, ISynchronizeInvoke invoker)
        {
            if (get != null)
            {
                Executer executer = get();

                if ((executer != null) && (executer.Item != null))
                {
                    foreach (ExecuterItem executerItem in executer.Item)
                    {
                        if (!string.IsNullOrEmpty(executerItem.PersistString))
                        {
                            string[] infos = executerItem.PersistString.Split(new char[] { ',' });

                            if (infos.Length == 2)
                            {
                                IExecuter obj = Utilities.IO.CreateExecuter(infos[0], infos[1]);

                                if (obj != null)
                                {
                                    WorkItem.Items.Add(obj);
                                    obj.Start(invoker);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Kept in the State bag under "_pk". The getter returns null when nothing is stored or the
        /// stored object is not a Type.
        /// </summary>
        public Type PKeyType
        {
            get { return State["_pk"] as Type; }
            set { State["_pk"] = value; }
        }

        /// <summary>
        /// Per-document flag. SetParms marks a document whose parts received explicit parameters
        /// from a load string, and SetValue returns early while it is set.
        /// </summary>
        enum DocumnetStatus
        {
            None,
            SetParms
        };

        /// <summary>
        /// The key is "_status_" followed by the name. A missing entry reads as None. A null name
        /// formats to plain "_status_", which is what SetValue looks up when the active smart part
        /// is not an AddInPanel.
        /// </summary>
        DocumnetStatus GetDocumentStatus(string docName)
        {
            object obj = State[string.Format("_status_{0}", docName)];

            if (obj == null)
            {
                return DocumnetStatus.None;
            }

            return (DocumnetStatus)obj;
        }

        void SetDocumentStatus(string docName, DocumnetStatus status)
        {
            State[string.Format("_status_{0}", docName)] = status;
        }

        /// <summary>
        /// Forwards only when the active smart part is an AddInPanel; a null or other active part
        /// is ignored.
        /// </summary>
        public void SetUsable(bool usable, IWorkspace workspace)
        {
            if ((workspace.ActiveSmartPart != null) && (workspace.ActiveSmartPart is AddInPanel))
            {
                (workspace.ActiveSmartPart as AddInPanel).SetUsable(usable);
            }
        }

        /// <summary>
        /// Works on the innermost add part found by GetCurrentAddPart. Returns whether the control
        /// actually holds focus after Focus and Select, and returns false when there is no current
        /// part or the part is not a Control.
        /// </summary>
        public bool Focus(IWorkspace workspace)
        {
            Control control = GetCurrentAddPart(workspace) as Control;

            if (control != null)
            {
                control.Focus();
                control.Select();

                return control.Focused;
            }

            return false;
        }

        /// <summary>
        /// Registers both the content and its add part. It then scans the part's public events for
        /// a generic handler type whose event-args type is itself generic with PKeyType as its
        /// first type argument, for example EventHandler&lt;DataEventArgs&lt;K&gt;&gt; when
        /// PKeyType is K. Each such event is bound to the container service's "SetStock" method.
        /// Removing before adding keeps a second call for the same part from subscribing twice.
        /// Delegate.CreateDelegate throws if the container has no compatible instance method with
        /// that name.
        /// </summary>
        void OnWorkItemAdded(object sender, DataEventArgs<IAddInContent> e)
        {
            WorkItem.Items.Add(e.Data);
            WorkItem.Items.Add(e.Data.AddPart);

            IAddInContainer addInContainer = WorkItem.Services.Get<IAddInContainer>();

            foreach (EventInfo eventInfo in e.Data.AddPart.GetType().GetEvents())
            {
                if (eventInfo.EventHandlerType.IsGenericType)
                {
                    Type t = eventInfo.EventHandlerType.GetGenericArguments()[0];

                    if (t.IsGenericType && t.GetGenericArguments()[0].Equals(PKeyType))
                    {
                        eventInfo.RemoveEventHandler(e.Data.AddPart, Delegate.CreateDelegate(eventInfo.EventHandlerType, addInContainer, "SetStock"));
                        eventInfo.AddEventHandler(e.Data.AddPart, Delegate.CreateDelegate(eventInfo.EventHandlerType, addInContainer, "SetStock"));
                    }
                }
            }
        }

        /// <summary>
        /// Undoes only the two WorkItem registrations made in OnWorkItemAdded; the SetStock
        /// subscriptions are left as they are.
        /// </summary>
        void OnWorkItemRemoved(object sender, DataEventArgs<IAddInContent> e)
        {
            WorkItem.Items.Remove(e.Data);
            WorkItem.Items.Remove(e.Data.AddPart);
        }

        /// <summary>
        /// Returns the Name of the innermost add part, which may sit inside a nested workspace, or
        /// null when that part is missing or is not a Control.
        /// </summary>
        public string GetActiveAddPartName(IWorkspace workspace)
        {
            Control control = GetCurrentAddPart(workspace) as Control;

            if (control != null)
            {
                return control.Name;
            }

            return null;
        }

        /// <summary>
        /// This panel name is the key used for the per-document status flags.
        /// </summary>
        public string GetActiveDocumentName(IWorkspace workspace)
        {
            if (workspace.ActiveSmartPart is AddInPanel)
            {
                return (workspace.ActiveSmartPart as AddInPanel).Name;
            }

            return null;
        }

        /// <summary>
        /// Hides the active smart part; it stays registered in WorkItem.Items and in the workspace.
        /// </summary>
        public void GoBack(IWorkspace workspace)
        {
            workspace.Hide(workspace.ActiveSmartPart);
        }

        /// <summary>
        /// Runs only while AddInUtility.Status equals UnCanEdit; any other status does nothing. It
        /// also needs at least one smart part, an AddInPanel as the active one, and a non-null list
        /// from the picker.
        /// </summary>
        public void AddNewPart(IWorkspace workspace)
        {
            if (AddInUtility.Status != AddInStatus.UnCanEdit)
            {
            }
            else
            {
                if (workspace.SmartParts.Count == 0)
                {
                    return;
                }

                if (workspace.ActiveSmartPart is AddInPanel)
                {
                    // The delegate built below is stored in action and handed to
                    // AutoBuildLinkageHandler together with a LinkageSetting2 linkage setter, so
                    // the panel decides when the parts are actually created.
                    AddInPanel.Action action = null;
                    IList < AddInObjectInfo<AddInPartAttribute>> addInPartInfoList = new AddInPicker().GetAddPartInfoList();

                    if (addInPartInfoList != null)
                    {
                        (workspace.ActiveSmartPart as AddInPanel).AutoBuildLinkageHandler(action = delegate()
                        {
                            // The key is read before any new content is shown, because GetValue
                            // reads from whatever content is active at the moment of the call.
                            object value = GetValue(PKeyType, workspace);

                            foreach (AddInObjectInfo<AddInPartAttribute> addInPartInfo in addInPartInfoList)
                            {
                                // One content is created for each picked part, from its file name
                                // and the type's full name.
                                AddInContent content = new AddInContent(addInPartInfo.FileName, addInPartInfo.Type.FullName);

                                // For each property given to this callback that carries an
                                // EditorAttribute, the named UITypeEditor is created and its
                                // EditValue is run with a null context on the current value. The
                                // returned value is written back before the content is shown.
                                Utilities.SetInitArgs(content.AddPart, addInPartInfo.Type, pi =>
                                {
                                    object pv = pi.GetValue(content.AddPart, null);

                                    if (pi.IsDefined(typeof(EditorAttribute), true))
                                    {
                                        // When several EditorAttributes are present, only the
                                        // first one returned is used.
                                        EditorAttribute editorAttribute = pi.GetCustomAttributes(typeof(EditorAttribute), true)[0] as EditorAttribute;

                                        // The editor type name is cut at the first comma to drop
                                        // the assembly part. The type is created from the add-in's
                                        // own assembly, or resolved by its full name otherwise.
                                        UITypeEditor editor = addInPartInfo.Type.Assembly.CreateInstance(editorAttribute.EditorTypeName.Split(new char[] { ',' })[0]) as UITypeEditor;

                                        if (editor == null)
                                        {
                                            Type editorType = Type.GetType(editorAttribute.EditorTypeName);

                                            if (editorType != null)
                                            {
                                                editor = Activator.CreateInstance(editorType) as UITypeEditor;
                                            }
                                        }

                                        pi.SetValue(content.AddPart, editor.EditValue(null, pv), null);
                                    }
                                });

                                // Docked as a document inside the active panel. SetValue below
                                // works on the panel's active content, so the earlier key reaches
                                // this part when the Show leaves it active.
                                content.Show(workspace.ActiveSmartPart as AddInPanel, DockState.Document);

                                if (value != null)
                                {
                                    // A null key is not forwarded. GetValue also reports a
                                    // value-type key that equals its default, such as 0 for int,
                                    // as null, so such a key is not forwarded either.
                                    SetValue(value, workspace);
                                }
                            }
                        }, new SetLinkageDelegate<AddInContent>(new LinkageSetting2().SetLinkage));
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same UnCanEdit gate as AddNewPart. The panel is registered under a fresh Guid
        /// key. The "_doc_id" counter starts at 0 and is incremented before use, so the first new
        /// document gets 1 and the next gets 2. Numbers are not reused after a document is closed.
        /// </summary>
        public void New(IWorkspace workspace)
        {
            if (AddInUtility.Status != AddInStatus.UnCanEdit)
            {
            }
            else
            {
                string key = Guid.NewGuid().ToString();
                AddInPanel addInPanel = WorkItem.Items.AddNew<AddInPanel>(key);

                if (State["_doc_id"] == null)
                {
                    State["_doc_id"] = 0;
                }

                int id = ((int)State["_doc_id"]) + 1;

                State["_doc_id"] = id;

                // The handlers are attached before the panel is shown and before AddNewPart, so
                // parts added from the picker are registered through OnWorkItemAdded.
                addInPanel.AddPartAdded += OnWorkItemAdded;
                addInPanel.AddPartRemoved += OnWorkItemRemoved;

                // The display name embeds the counter and is used as both title and description of
                // the SmartPartInfo.
                string name = string.Format("[新文档{0}]", id);

                workspace.Show(addInPanel, new SmartPartInfo(name, name));
                // The new panel is now the active smart part, so the picker adds parts directly to
                // it.
                AddNewPart(workspace);
            }
        }

        /// <summary>
        /// Asks a FunctionSchemeManager created with false for a scheme name; a null or empty name
        /// returns null. That name serves as the WorkItem key, the panel Name and the title. An
        /// already loaded panel is reused and simply shown. Otherwise a panel is created, shown,
        /// hidden while its layout is read from the scene or scheme file (chosen by manager.Scene),
        /// and shown again. Focus runs in the finally block on every exit, including exceptions.
        /// </summary>
        public string Load(IWorkspace workspace)
        {
            try
            {
                FunctionSchemeManager manager = new FunctionSchemeManager(false);

                string persistString = manager.GetFunctionSchemeName();

                if (!string.IsNullOrEmpty(persistString))
                {
                    // Read before any Show, because Show changes ActiveSmartPart and GetValue
                    // reads from the active part.
                    object o = GetValue(PKeyType, workspace);

                    AddInPanel addInPanel = WorkItem.Items.Get<AddInPanel>(persistString);

                    if (addInPanel == null)
                    {
                        try
                        {
                            if (OnLoad != null)
                            {
                                OnLoad(this, new DataEventArgs<ProgressData>(new ProgressData(1, 2, "正在加载[" + persistString + "]......")));
                            }

                            addInPanel = WorkItem.Items.AddNew<AddInPanel>(persistString);
                            addInPanel.Name = persistString;

                            addInPanel.AddPartAdded += OnWorkItemAdded;
                            addInPanel.AddPartRemoved += OnWorkItemRemoved;
                            // The panel is shown in the workspace first. It is hidden during
                            // LoadFromXml, and the finally block shows it again even if loading
                            // throws.
                            workspace.Show(addInPanel, new SmartPartInfo(persistString, persistString));

                            try
                            {
                                addInPanel.Hide();
                                // manager.Scene selects the scene file name; otherwise the scheme
                                // file name is used. Both are derived from the same name.
                                addInPanel.LoadFromXml(manager.Scene ? FunctionSchemeUtility.IO.GetSceneFileName(persistString) : FunctionSchemeUtility.IO.GetSchemeFileName(persistString), AddInContent.DeserializeDockContent);
                            }
                            finally
                            {
                                addInPanel.Show();
                            }
                        }
                        finally
                        {
                            if (OnLoad != null)
                            {
                                OnLoad(this, new DataEventArgs<ProgressData>(new ProgressData(2, 2, string.Empty)));
                            }
                        }
                    }

                    // Runs for both new and existing panels, so an already loaded document is
                    // brought forward.
                    workspace.Show(addInPanel, new SmartPartInfo(persistString, persistString));

                    if (o != null)
                    {
                        SetValue(o, workspace);
                    }

                    return persistString;
                }

                return null;
            }
            finally
            {
                Focus(workspace);
            }
        }

        /// <summary>
        /// fid is split on spaces. The first token names the document, and an optional second token
        /// holds parameters for SetParameter, for example "Doc 0.Code=600000;1.Days=5". Further
        /// tokens are ignored. Applied parameters set the SetParms status, so any SetValue that
        /// reaches this document during the call returns early. The outer finally resets the status
        /// to None for any non-empty name, so the flag lasts only for this call.
        /// </summary>
        public string Load(string fid, IWorkspace workspace)
        {
            string persistString = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(fid))
                {
                    string[] infos = fid.Split(new char[] { ' ' });

                    if (infos.Length > 0)
                    {
                        object o = GetValue(PKeyType, workspace);

                        persistString = infos[0];

                        AddInPanel addInPanel = WorkItem.Items.Get<AddInPanel>(persistString);

                        if (addInPanel == null)
                        {
                            try
                            {
                                if (OnLoad != null)
                                {
                                    OnLoad(this, new DataEventArgs<ProgressData>(new ProgressData(1, 2, "正在加载[" + persistString + "]......")));
                                }

                                addInPanel = WorkItem.Items.AddNew<AddInPanel>(persistString);
                                addInPanel.Name = persistString;

                                addInPanel.AddPartAdded += OnWorkItemAdded;
                                addInPanel.AddPartRemoved += OnWorkItemRemoved;
                                workspace.Show(addInPanel, new SmartPartInfo(persistString, persistString));

                                try
                                {
                                    addInPanel.Hide();
                                    addInPanel.LoadFromXml(FunctionSchemeUtility.IO.GetSchemeFileName(persistString), AddInContent.DeserializeDockContent);

                                    // Applied after LoadFromXml, because the numeric indices in
                                    // the parameter string refer to positions in panel.Contents
                                    // that the layout load creates.
                                    if (infos.Length > 1)
                                    {
                                        if (SetParameter(infos[1], addInPanel))
                                        {
                                            SetDocumentStatus(persistString, DocumnetStatus.SetParms);
                                        }
                                    }

                                    workspace.Show(addInPanel, new SmartPartInfo(persistString, persistString));

                                    // The previous key is forwarded only when no parameter token
                                    // was given, so explicit parameters are not overwritten by it.
                                    if (infos.Length == 1)
                                    {
                                        if (o != null)
                                        {
                                            SetValue(o, workspace);
                                        }
                                    }

                                    // On this return the inner finally shows the panel first, then
                                    // step 2 of OnLoad is raised, and last the outermost finally
                                    // resets the status and sets focus.
                                    return persistString;
                                }
                                finally
                                {
                                    addInPanel.Show();
                                }
                            }
                            finally
                            {
                                if (OnLoad != null)
                                {
                                    OnLoad(this, new DataEventArgs<ProgressData>(new ProgressData(2, 2, string.Empty)));
                                }
                            }
                        }

                        // Reached only for a panel that was already loaded; it repeats the
                        // parameter, show and key steps of the new-panel path.
                        if (infos.Length > 1)
                        {
                            if (SetParameter(infos[1], addInPanel))
                            {
                                SetDocumentStatus(persistString, DocumnetStatus.SetParms);
                            }
                        }

                        workspace.Show(addInPanel, new SmartPartInfo(persistString, persistString));

                        if (infos.Length == 1)
                        {
                            if (o != null)
                            {
                                SetValue(o, workspace);
                            }
                        }

                        return persistString;
                    }
                }

                return null;
            }
            finally
            {
                if (!string.IsNullOrEmpty(persistString))
                {
                    SetDocumentStatus(persistString, DocumnetStatus.None);
                }
                Focus(workspace);
            }
        }

        /// <summary>
        /// The active part is removed from WorkItem.Items and closed before it is disposed. The
        /// IDisposable reference is taken first, because ActiveSmartPart changes once the part is
        /// closed. A disposed part is followed by a forced GC.Collect.
        /// </summary>
        public void Remove(IWorkspace workspace)
        {
            if (workspace.ActiveSmartPart != null)
            {
                IDisposable idisposable = workspace.ActiveSmartPart as IDisposable;

                WorkItem.Items.Remove(workspace.ActiveSmartPart);
                workspace.Close(workspace.ActiveSmartPart);

                if (idisposable != null)
                {
                    idisposable.Dispose();
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// The foreach casts every smart part to IDisposable. Each one is removed from
        /// WorkItem.Items, closed, disposed and followed by GC.Collect.
        /// </summary>
        public void RemoveAll(IWorkspace workspace)
        {
            foreach (IDisposable idisposable in workspace.SmartParts)
            {
                WorkItem.Items.Remove(idisposable);
                workspace.Close(idisposable);

                if (idisposable != null)
                {
                    idisposable.Dispose();
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Uses the UnCanEdit gate and needs an active AddInPanel. A FunctionSchemeManager created
        /// with true supplies the name; a null or empty name saves nothing. A scene is written with
        /// SaveAs and a scheme with SaveAsXml. Afterwards only the displayed title changes; the
        /// panel's WorkItem key and Name are left as they were.
        /// </summary>
        public void Save(IWorkspace workspace)
        {
            if (AddInUtility.Status != AddInStatus.UnCanEdit)
            {
            }
            else if (workspace.ActiveSmartPart is AddInPanel)
            {
                FunctionSchemeManager manager = new FunctionSchemeManager(true);

                string persistString = manager.GetFunctionSchemeName();

                if (!string.IsNullOrEmpty(persistString))
                {
                    if (workspace.ActiveSmartPart is AddInPanel)
                    {
                        AddInPanel addInPanel = workspace.ActiveSmartPart as AddInPanel;

                        if (manager.Scene)
                        {
                            addInPanel.SaveAs(FunctionSchemeUtility.IO.GetSceneFileName(persistString));
                        }
                        else
                        {
                            addInPanel.SaveAsXml(FunctionSchemeUtility.IO.GetSchemeFileName(persistString));
                        }

                        workspace.ApplySmartPartInfo(addInPanel, new SmartPartInfo(persistString, persistString));
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same UnCanEdit gate and needs an active AddInPanel. It rebuilds the panel's
        /// linkage handlers with a fresh LinkageSetting2 setter.
        /// </summary>
        public void BuildLinkageHandler(IWorkspace workspace)
        {
            if (AddInUtility.Status != AddInStatus.UnCanEdit)
            {
            }
            else if (workspace.ActiveSmartPart is AddInPanel)
            {
                (workspace.ActiveSmartPart as AddInPanel).BuildLinkageHandler(new SetLinkageDelegate<AddInContent>(new LinkageSetting2().SetLinkage));
            }
        }

        /// <summary>
        /// First shows the active document. When the active pane holds two or more contents, it
        /// then moves to the next content and wraps around: with 3 contents and index 2 active, (2
        /// + 1) % 3 gives 0. If the active content is not in the list, IndexOf returns -1 and the
        /// first content is shown.
        /// </summary>
        public void NextContent(IWorkspace workspace)
        {
            if (workspace.ActiveSmartPart is AddInPanel)
            {
                AddInPanel addInPanel = workspace.ActiveSmartPart as AddInPanel;

                if (addInPanel != null)
                {
                    if (addInPanel.ActiveDocument != null)
                    {
                        addInPanel.ActiveDocument.DockHandler.Show();
                    }

                    if ((addInPanel.ActivePane != null) && (addInPanel.ActivePane.Contents.Count > 1))
                    {
                        int i = addInPanel.ActivePane.Contents.IndexOf(addInPanel.ActivePane.ActiveContent);

                        i = (i + 1) % addInPanel.ActivePane.Contents.Count;

                        addInPanel.ActivePane.Contents[i].DockHandler.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Prefers the panel's ActiveDocument and falls back to ActiveContent. A part that is an
        /// IAddInWorkspace is not returned itself; the search recurses into its nested workspace
        /// and returns the innermost part. The result is null when the nested active smart part is
        /// not an AddInPanel or has no content.
        /// </summary>
        object GetCurrentAddPart(IWorkspace workspace)
        {
            if (workspace.ActiveSmartPart is AddInPanel)
            {
                IAddInContent content = (workspace.ActiveSmartPart as AddInPanel).ActiveDocument as IAddInContent;

                if (content == null)
                {
                    content = (workspace.ActiveSmartPart as AddInPanel).ActiveContent as IAddInContent;
                }

                if (content != null)
                {
                    if (content.AddPart is IAddInWorkspace)
                    {
                        IAddInWorkspace addInWorkspace = content.AddPart as IAddInWorkspace;

                        return GetCurrentAddPart(addInWorkspace.Workspace);
                    }
                    else
                    {
                        return content.AddPart;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Calls the action with the add part of every IAddInContent in every AddInPanel smart
        /// part. Other smart parts and contents are skipped, and a null action visits without doing
        /// anything.
        /// </summary>
        public void ForEach(IWorkspace workspace, Action<object> action)
        {
            foreach (object o in workspace.SmartParts)
            {
                if (o is AddInPanel)
                {
                    AddInPanel addInPanel = o as AddInPanel;

                    foreach (object o2 in addInPanel.Contents)
                    {
                        if (o2 is IAddInContent)
                        {
                            IAddInContent content = o2 as IAddInContent;

                            if (action != null)
                            {
                                action(content.AddPart);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns early while the active document carries SetParms. A nested workspace is checked
        /// against its own active document's status. The target is the first public property that
        /// has AddInParameterAttribute, is writable and whose type equals the value's runtime type
        /// exactly; base types and interfaces do not match. Callers in this class pass only
        /// non-null values, which the GetType call needs.
        /// </summary>
        public void SetValue(object value, IWorkspace workspace)
        {
            IAddInContent content;
            PropertyInfo pi;

            DocumnetStatus status = GetDocumentStatus(GetActiveDocumentName(workspace));

            if (status == DocumnetStatus.SetParms)
            {
                return;
            }

            if (workspace.ActiveSmartPart is AddInPanel)
            {
                content = (workspace.ActiveSmartPart as AddInPanel).ActiveDocument as IAddInContent;

                if (content == null)
                {
                    content = (workspace.ActiveSmartPart as AddInPanel).ActiveContent as IAddInContent;
                }

                if (content != null)
                {
                    if (content.AddPart is IAddInWorkspace)
                    {
                        SetValue(value, (content.AddPart as IAddInWorkspace).Workspace);
                        return;
                    }

                    pi = Array.Find<PropertyInfo>(content.AddPart.GetType().GetProperties(), p =>
                    {
                        return (p.IsDefined(typeof(AddInParameterAttribute), true) && p.CanWrite && p.PropertyType.Equals(value.GetType()));
                    });

                    // The setter is skipped when the stored value already equals the new one, so
                    // unchanged values cause no property write.
                    if (pi != null && !object.Equals(value, pi.GetValue(content.AddPart, null)))
                    {
                        pi.SetValue(content.AddPart, value, null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the primary key value of the innermost active add part, or null.
        /// </summary>
        public object GetPKey(IWorkspace workspace)
        {
            return GetValue(PKeyType, workspace);
        }

        /// <summary>
        /// Overload that accepts every parameter property of the requested type.
        /// </summary>
        private object GetValue(Type type, IWorkspace workspace)
        {
            return GetValue(type, workspace, (p) =>
            {
                return true;
            });
        }

        /// <summary>
        /// Finds the same content as SetValue, recursing through nested workspaces. It picks the
        /// first readable AddInParameterAttribute property whose declared type equals type and that
        /// passes match.
        /// </summary>
        object GetValue(Type type, IWorkspace workspace, Predicate<PropertyInfo> match)
        {
            IAddInContent content;
            PropertyInfo pi;
            object value;

            if (workspace.ActiveSmartPart is AddInPanel)
            {
                content = (workspace.ActiveSmartPart as AddInPanel).ActiveDocument as IAddInContent;

                if (content == null)
                {
                    content = (workspace.ActiveSmartPart as AddInPanel).ActiveContent as IAddInContent;
                }

                if (content != null)
                {
                    if (content.AddPart is IAddInWorkspace)
                    {
                        return GetValue(type, (content.AddPart as IAddInWorkspace).Workspace, match);
                    }

                    pi = Array.Find<PropertyInfo>(content.AddPart.GetType().GetProperties(),
                        p =>
                        {
                            return (p.IsDefined(typeof(AddInParameterAttribute), true) && p.CanRead && p.PropertyType.Equals(type) && match(p));
                        });

                    if (pi != null)
                    {
                        value = pi.GetValue(content.AddPart, null);

                        // A value-type result equal to the default instance created from the
                        // type's assembly is reported as null. For an int key, 0 becomes null, and
                        // for Guid, Guid.Empty does. The boxed Equals compares by value.
                        if (type.IsValueType && type.Assembly.CreateInstance(type.FullName).Equals(value))
                        {
                            return null;
                        }

                        return value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Parses entries separated by ";" in the form "index.Property=value". For example
        /// "0.Code=600000;1.Days=5" sets Code on content 0 and Days on content 1, with the value
        /// passed as the string. Entries without exactly one "=" or one "." are skipped, as are
        /// indices past Contents.Count. A non-numeric index makes int.Parse throw. Any non-empty
        /// string returns true, even when nothing was set.
        /// </summary>
        bool SetParameter(string s, AddInPanel panel)
        {
            if (!string.IsNullOrEmpty(s))
            {
                string[] splitItems = s.Split(new char[] { ';' });

                if (splitItems.Length > 0)
                {
                    foreach (string ss in splitItems)
                    {
                        string[] vs = ss.Split(new char[] { '=' });

                        if (vs.Length == 2)
                        {
                            string[] s2 = vs[0].Split(new char[] { '.' });

                            if (s2.Length == 2)
                            {
                                int sf = int.Parse(s2[0]);

                                if (panel.Contents.Count > sf)
                                {
                                    IAddInContent content = panel.Contents[sf] as IAddInContent;

                                    if (content != null)
                                    {
                                        Utilities.SetPropertyValue(s2[1], vs[1], content.AddPart);
                                    }
                                }
                            }
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same lookup as GetPKey, but properties marked DisableAttribute are passed over. The
        /// result is null when every matching property is disabled.
        /// </summary>
        public object GetUsableKey(IWorkspace workspace)
        {
            return GetValue(PKeyType, workspace, p => !p.IsDefined(typeof(DisableAttribute), true));
        }

        /// <summary>
        /// persistString has the form "a,b k1=v1;k2=v2". The first space-separated token must split
        /// on commas into exactly two parts for GetAddInObjectInfo. With controlHost the type is
        /// looked up as an AddInPartAttribute part, created as a Control and wrapped in a
        /// ToolStripControlHost with AutoSize off. Otherwise it is looked up as an
        /// AddInToolStripItemAttribute item and created directly as a ToolStripItem, with a
        /// case-insensitive type name. Any failed step returns null.
        /// </summary>
        public ToolStripItem LoadToolStripItem(string persistString, bool controlHost,bool rightAlignment)
        {
            string[] tokensArray = persistString.Split(new char[] { ' ' });//分割

            if (tokensArray.Length > 0)
            {
                string[] infos = tokensArray[0].Split(new char[] { ',' });

                if (infos.Length == 2)
                {
                    AddInObjectInfo<Attribute> addInObjectInfo = null;

                    if (controlHost)
                    {
                        AddInObjectInfo<AddInPartAttribute> p = Utilities.IO.GetAddInObjectInfo<AddInPartAttribute>(infos[0], infos[1]);

                        if (p != null)
                        {
                            addInObjectInfo = new AddInObjectInfo<Attribute>(p.FileName, p.Type, p.Attribute);
                        }
                    }
                    else
                    {
                        AddInObjectInfo<AddInToolStripItemAttribute> p = Utilities.IO.GetAddInObjectInfo<AddInToolStripItemAttribute>(infos[0], infos[1]);

                        if (p != null)
                        {
                            addInObjectInfo = new AddInObjectInfo<Attribute>(p.FileName, p.Type, p.Attribute);
                        }
                    }

                    if (addInObjectInfo != null)
                    {
                        ToolStripItem item = null;

                        if (controlHost)
                        {
                            item = new ToolStripControlHost(addInObjectInfo.Type.Assembly.CreateInstance(addInObjectInfo.Type.FullName, true) as Control);
                            item.AutoSize = false;
                        }
                        else
                        {
                            item = addInObjectInfo.Type.Assembly.CreateInstance(addInObjectInfo.Type.FullName, true) as ToolStripItem;
                        }

                        if (item != null)
                        {
                            if (rightAlignment)
                            {
                                item.Alignment = ToolStripItemAlignment.Right;
                            }

                            if (controlHost)
                            {
                                // For a hosted control, the inner Control is registered in
                                // WorkItem.Items rather than the host.
                                WorkItem.Items.Add((item as ToolStripControlHost).Control);
                            }
                            else
                            {
                                WorkItem.Items.Add(item);
                            }

                            // Properties are applied only when there are exactly two tokens. Each
                            // "name=value" pair goes to the hosted control or to the item itself,
                            // and pairs without exactly one "=" are skipped.
                            if (tokensArray.Length == 2)
                            {
                                object obj = null;

                                if (controlHost)
                                {
                                    obj = (item as ToolStripControlHost).Control;
                                }
                                else
                                {
                                    obj = item;
                                }

                                string[] value = tokensArray[1].Split(new char[] { ';' });//分割

                                foreach (string v in value)
                                {
                                    string[] p = v.Split(new char[] { '=' });//分割

                                    if (p.Length == 2)
                                    {
                                        Utilities.SetPropertyValue(p[0], p[1], obj);
                                    }
                                }
                            }

                            return item;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Inserts configured items after those already on the strip. lastIndex starts at the
        /// current count and grows only after a successful insert, so configuration order is kept.
        /// Colors are KnownColor names parsed case-insensitively. A failure inside one item is
        /// written to Debug and that item is skipped. Other failures, such as an unknown color
        /// name, show a message box and stop the remaining items.
        /// </summary>
        public void LoadToolStrip(Utilities.Get<ToolStripObject> get, ToolStrip toolStrip, Get<Image> getImage)
        {
            if (get != null)
            {
                try
                {
                    ToolStripObject tso = get();

                    if ((tso != null) && (tso.Item != null))
                    {
                        if (!string.IsNullOrEmpty(tso.BackgroundImage))
                        {
                            toolStrip.BackgroundImageLayout = ImageLayout.None;

                            if (getImage != null)
                            {
                                toolStrip.BackgroundImage = getImage(tso.BackgroundImage);
                            }
                        }

                        if (!string.IsNullOrEmpty(tso.BackColor))
                        {
                            toolStrip.BackColor = Color.FromKnownColor((KnownColor)Enum.Parse(typeof(KnownColor), tso.BackColor, true));
                        }

                        if (!string.IsNullOrEmpty(tso.ForeColor))
                        {
                            toolStrip.ForeColor = Color.FromKnownColor((KnownColor)Enum.Parse(typeof(KnownColor), tso.ForeColor, true));
                        }

                        int lastIndex = toolStrip.Items.Count;

                        foreach (ToolStripObjectItem item in tso.Item)
                        {
                            try
                            {
                                ToolStripItem tsi = LoadToolStripItem(item.PersistString, item.ControlHost, item.RightAlignment);

                                if (tsi != null)
                                {
                                    if (toolStrip.InvokeRequired)
                                    {
                                        // Insertion is marshalled to the strip's thread through
                                        // Invoke when the caller is on another thread.
                                        toolStrip.Invoke(new InsertToolStripItem(toolStrip.Items.Insert), lastIndex, tsi);
                                    }
                                    else
                                    {
                                        toolStrip.Items.Insert(lastIndex, tsi);
                                    }
                                    
                                    lastIndex++;
                                }
                            }
                            catch (Exception ex)
                            {
                                Debug.WriteLine(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// A null invoker is reported to the console and nothing is built. For each box item, a new
        /// T is created with the item in Tag, attached through addToOwner and then passed to load,
        /// with each call marshalled when InvokeRequired. An exception shows its message and stops
        /// the remaining items.
        /// </summary>
        public void CreateToolStrip<T>(Utilities.Get<ToolStripBox> get, Action<T> addToOwner, Action<T> load, ISynchronizeInvoke obj) where T : ToolStrip, new()
        {
            if (obj == null)
            {
                Console.WriteLine("SynchronizeInvoke object is null!");
                return;
            }

            if (get != null)
            {
                try
                {
                    ToolStripBox tab = get();

                    if ((tab != null) && (tab.Item != null))
                    {
                        foreach (ToolStripBoxItem item in tab.Item)
                        {
                            T ts = new T();
                            ts.Tag = item;

                            if (obj.InvokeRequired)
                            {
                                obj.Invoke(addToOwner, new object[] { ts });
                            }
                            else
                            {
                                addToOwner(ts);
                            }

                            if (obj.InvokeRequired)
                            {
                                obj.Invoke(load, new object[] { ts });
                            }
                            else
                            {
                                load(ts);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Styles the main menu strip, registers it as a UI extension site under a fresh Guid and
        /// builds the items recursively beneath that site. The action runs after a successful
        /// build, and also when the navigation or its item array is null. An exception in any step
        /// shows a message box.
        /// </summary>
        public void CreateMenu(Utilities.Get<Navigation> get, Action<MenuStrip> action, MenuStrip mainMenuStrip, EventHandler clickEventHandler, LoadMenuItem loadMenuItem, Get<Image> getImage)
        {
            if (get != null)
            {
                try
                {
                    Navigation navigation = get();

                    if ((navigation != null) && (navigation.Item != null))
                    {
                        if (!string.IsNullOrEmpty(navigation.BackgroundImage))
                        {
                            mainMenuStrip.BackgroundImageLayout = ImageLayout.Stretch;

                            if (getImage != null)
                            {
                                mainMenuStrip.BackgroundImage = getImage(navigation.BackgroundImage);
                            }
                        }

                        if (!string.IsNullOrEmpty(navigation.BackColor))
                        {
                            mainMenuStrip.BackColor = Color.FromKnownColor((KnownColor)Enum.Parse(typeof(KnownColor), navigation.BackColor, true));
                        }

                        if (!string.IsNullOrEmpty(navigation.ForeColor))
                        {
                            mainMenuStrip.ForeColor = Color.FromKnownColor((KnownColor)Enum.Parse(typeof(KnownColor), navigation.ForeColor, true));
                        }

                        string site = Guid.NewGuid().ToString();

                        WorkItem.UIExtensionSites.RegisterSite(site, mainMenuStrip);

                        CreateMenu(mainMenuStrip, navigation.Item, site, clickEventHandler, loadMenuItem);
                    }

                    if (action != null)
                    {
                        action(mainMenuStrip);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Builds each top-level item under the given site, in array order.
        /// </summary>
        void CreateMenu(MenuStrip mainMenuStrip, NavigationItem[] items, string site, EventHandler clickEventHandler, LoadMenuItem loadMenuItem)
        {
            foreach (NavigationItem item in items)
            {
                CreateMenuItem(mainMenuStrip, item, site, clickEventHandler, loadMenuItem);
            }
        }

        delegate void CreateMenuDelegate(MenuStrip mainMenuStrip, NavigationItem ni, string site, EventHandler clickEventHandler, LoadMenuItem loadMenuItem);

        /// <summary>
        /// Re-invokes itself on the strip's thread when needed. A label of "-" adds a separator
        /// without any command wiring. CommandType 3 with a loader replaces the item with the
        /// loader's result, relabelled; a null result skips the item and all its children. Items
        /// are attached to the site before the command wiring and before their children are built.
        /// </summary>
        void CreateMenuItem(MenuStrip mainMenuStrip, NavigationItem ni, string site, EventHandler clickEventHandler, LoadMenuItem loadMenuItem)
        {
            if (mainMenuStrip.InvokeRequired)
            {
                mainMenuStrip.Invoke(new CreateMenuDelegate(CreateMenuItem), mainMenuStrip, ni, site, clickEventHandler, loadMenuItem);
            }
            else
            {
                if (ni.Label.Equals("-"))
                {
                    ToolStripSeparator mi = new ToolStripSeparator();

                    WorkItem.UIExtensionSites[site].Add(mi);
                }
                else
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem(ni.Label);

                    if (ni.CommandType == 3 && loadMenuItem != null)
                    {
                        mi = loadMenuItem(ni.CommandName);
                        if (mi == null)
                        {
                            return;
                        }
                        mi.Text = ni.Label;
                    }

                    if (!string.IsNullOrEmpty(ni.ShortcutKeys))
                    {
                        Keys keys = Keys.None;
                        // Shortcut names are Keys enum names joined by "+" and ORed together, so
                        // "Control+Shift+S" gives Keys.Control | Keys.Shift | Keys.S. An unknown
                        // name makes Enum.Parse throw.
                        string[] values = ni.ShortcutKeys.Split('+');

                        for (int i = 0; i < values.Length; i++)
                        {
                            object converted = Enum.Parse(typeof(Keys), values[i], true);

                            if (converted != null)
                            {
                                if (i == 0)
                                {
                                    keys = (Keys)converted;
                                }
                                else
                                {
                                    keys |= (Keys)converted;
                                }
                            }
                        }

                        mi.ShortcutKeys = keys;
                    }

                    WorkItem.UIExtensionSites[site].Add(mi);

                    //命令为空时禁用按钮
                    if (ni.CommandName == "")
                        mi.Enabled = false;

                    // Type 1 binds the item's Click to the named WorkItem command. Types 2 and 4
                    // both route to clickEventHandler; type 2 puts the command name in Tag, and
                    // type 4 puts command name, "$" and label, for example "Cmd$Label". Other
                    // types get no click wiring here.
                    switch (ni.CommandType)
                    {
                        case 1:
                            WorkItem.Commands[ni.CommandName].AddInvoker(mi, "Click");
                            break;

                        case 2:
                            mi.Click += clickEventHandler;
                            mi.Tag = ni.CommandName;
                            break;

                        case 4:
                            mi.Click += clickEventHandler;
                            mi.Tag = ni.CommandName + '$' + ni.Label;
                            break;
                    }

                    if ((ni.Item != null) && (ni.Item.Length > 0))
                    {

                        // A submenu gets its own Guid site over its DropDown items, so children
                        // are added beneath this item.
                        string id = Guid.NewGuid().ToString();

                        WorkItem.UIExtensionSites.RegisterSite(id, mi.DropDown.Items);

                        CreateMenu(mainMenuStrip, ni.Item, id, clickEventHandler, loadMenuItem);
                    }
                }
            }
        }

        public void Show(string fileName, string typeName, Point p, IWin32Window owner)
        {
            string iKey = string.Format("_{0}_{1}", fileName, typeName);

            object o = WorkItem.Items.Get(iKey);

            if (o == null)
            {
                Form f = Utilities.IO.CreateObject<Form>(fileName, typeName);

                if (f != null)
                {
                    WorkItem.Items.Add(f, iKey);

                    f.FormClosing += (sender, e) =>
                    {
                        // A user close is cancelled and the form is hidden instead, so the cached
                        // instance can be shown again.
                        if (e.CloseReason != CloseReason.UserClosing)
                        {
                            // Any close that is not a user close drops the cached form, so a later
                            // call creates a new one.
                            WorkItem.Items.Remove(f);
                            return;
                        }

                        e.Cancel = true;
                        f.Hide();
                    };

                    f.Load += (sender, e) =>
                    {
                        if (!p.IsEmpty)
                        {
                            f.Location = new Point(p.X - f.Width - 20, p.Y + 40);
                        }
                    };

                    f.Show(owner);
                }
                else
                {
                    MessageBox.Show(string.Format("加载窗体失败[File:{0};Class:{1}]", fileName, typeName));
                }
            }
            else
            {
                // The cached object is assumed to be a Form and is shown again with the same
                // owner.
                Form f = o as Form;

                f.Show(owner);
            }
        }

        /// <summary>
        /// Acts only when no command with this name is registered yet. The name is used as a
        /// LoadToolStripItem persist string for a non-hosted item. The returned item is not used
        /// here, apart from its registration in WorkItem.Items. With flag set, mi is then bound to
        /// the command's Click.
        /// </summary>
        public void ShowCommandToolstripItem(ToolStripItem mi, string commandName, bool flag)
        {
            if (!WorkItem.Commands.Contains(commandName))
            {
                LoadToolStripItem(commandName, false, false);//调用生成自定义控件

                if (flag)
                {
                    WorkItem.Commands[commandName].AddInvoker(mi, "Click");
                }
            }
        }

        /// <summary>
        /// Resolves a named value; this class uses it to load background images by name.
        /// </summary>
        public delegate T Get<T>(string name);

        /// <summary>
        /// Matches ToolStripItemCollection.Insert so the insert can be passed to Invoke.
        /// </summary>
        delegate void InsertToolStripItem(int i, ToolStripItem tsi);

        /// <summary>
        /// Supplies a custom menu item for CommandType 3 entries; returning null leaves that entry
        /// out of the menu.
        /// </summary>
        public delegate ToolStripMenuItem LoadMenuItem(string persistString);
    }
}
