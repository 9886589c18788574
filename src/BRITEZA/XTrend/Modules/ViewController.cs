/*
 * Opens views in named workspaces by resolving a type name from the loaded assemblies. It keeps
 * one instance per type in the work item and publishes events so views react to being created and
 * shown. It also relays progress updates and toolstrip load requests as events, and shows a single
 * shared web dialog. Every event is published at WorkItem scope, so only subscribers inside that
 * work item receive it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.Collections;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    public class ViewController : Controller
    {
        /// <summary>
        /// Raised once per view instance, right after it is first created. EntryView is raised
        /// every time a view is shown.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/InitView", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<Target>> InitView;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/EntryView", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<Target>> EntryView;
		
		[EventPublication("topic://BRITEZA.RENRILIN.Client/Application/View/ProgressChanged", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<ProgressData>> ProgressChanged;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/EntryWebView", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<string>> EntryWebView;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/UIExtensionSites/ToolStripLoaded", PublicationScope.WorkItem)]
        public event EventHandler<JEventArgs<string, bool>> ToolStripLoaded;

        /// <summary>
        /// Only TargetType.View is handled; an empty target or any other type returns with nothing
        /// shown and no event raised.
        /// </summary>
        public void Entry(Target target, string title, string workspaceName)
        {
            if (target.IsEmpty()) return;
            
            switch (target.Type)
            {
                case TargetType.View:

                    // An unknown workspace name ends the call quietly, before any view is created.
                    if (!this.WorkItem.Workspaces.Contains(workspaceName))
                        return;

                    IWorkspace workspace = WorkItem.Workspaces[workspaceName];

                    object obj = null;

                    // For example, target ID "A.B.MyView" gives key "_view_A.B.MyView". The key
                    // ignores the workspace, so one instance is shared by every workspace that
                    // shows it.
                    string id = string.Format("_view_{0}", target.ID);

                    obj = WorkItem.Items.Get(id);

                    if (obj == null)
                    {
                        // Assembly.GetType needs the full namespace-qualified name and returns
                        // null when the type is absent; the first assembly that has it wins. If
                        // none has it, obj stays null and the view is neither shown nor announced.
                        Assembly[] assemblys = AppDomain.CurrentDomain.GetAssemblies();
                        foreach (Assembly assembly in assemblys)
                        {
                            Type type = assembly.GetType(target.ID);
                            if (type != null)
                            {
                                // The new instance is stored under the cache key, so later calls
                                // skip the assembly search. InitView fires before the view is
                                // shown.
                                obj = WorkItem.Items.AddNew(type, id);
                                if (InitView != null)
                                {
                                    InitView(this, new JEventArgs<Target>(target)); 
                                }
                                break;
                            }
                        }
                    }

                    if (obj != null)
                    {
                        SmartPartInfo info = new SmartPartInfo(title, title);
                        workspace.Show(obj, info);
                        // 关闭时视图被禁用（CloseActiveSmartPart），缓存的视图再显示时重新启用
                        if (obj is Control)
                        {
                            ((Control)obj).Enabled = true;
                        }

                        // EntryView comes after re-enabling because views such as the large-order
                        // chart ignore responses while disabled. Raised earlier, their data
                        // requests would return to a view that still drops them.
                        if (EntryView != null)
                        {
                            EntryView(this, new JEventArgs<Target>(target));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The values are passed unchanged; nothing checks that cur lies between zero and max.
        /// </summary>
        public void SetProgress(int cur, int max, string msg)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(this, new JEventArgs<ProgressData>(new ProgressData(cur, max, msg)));
            }
        }

        public void WebShowDialog(string url, string title)
        {
            // One dialog instance is reused under a fixed key, and an existing one is cleared
            // first so it does not show the previous page.
            string Id = "_view_webViewDialog";
            WebView wv = WorkItem.Items.Get<WebView>(Id);
            if (wv != null)
            {
                wv.Clear();
            }
            if (wv == null)
            {
                wv = WorkItem.Items.AddNew<WebView>(Id);
            }
            if (EntryWebView != null)
            {
                // The URL reaches the dialog only through this event, since nothing sets it on wv.
                // Subscribers therefore get it before the title is set and the dialog opens.
                EntryWebView(this, new JEventArgs<string>(url));
            }
            wv.Text = title;
            wv.ShowDialog();
        }

        public void LoadToolStrip(string groupId, bool load)
        {
            // Only groupId and the flag are published; what loading or unloading does is left to
            // the subscribers.
            if(ToolStripLoaded != null)
            {
                ToolStripLoaded(this, new JEventArgs<string, bool>(groupId, load));
            }
        }
    }

    /// <summary>
    /// Carries one progress report; all three values are fixed in the constructor and exposed
    /// read-only.
    /// </summary>
    public class ProgressData
    {
        private int cur;
        private int max;
        private string msg;

        public ProgressData(int cur, int max, string msg)
        {
            this.cur = cur;
            this.max = max;
            this.msg = msg;
        }

        public int Current
        {
            get { return cur; }
        }

        public int Max
        {
            get { return max; }
        }

        public string Message
        {
            get { return msg; }
        }
    }
}
