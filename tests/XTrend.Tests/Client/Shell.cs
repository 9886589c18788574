using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;
using Xunit;

namespace XTrend.Tests.Client
{
    /// <summary>
    /// The root work item with the program's services on the stand-ins and its main window, as
    /// XTrendApplication creates them before the start commands run; what a successful login does
    /// next; and the main window's keys and modal dialogs.
    /// </summary>
    public static class Shell
    {
        public static AppWorkItem NewWorkItem()
        {
            // BRITEZA.config as start.sh writes it: the back-end stand-in on 127.0.0.1
            CustomConfig.RemotingChannelType = "TCP";
            CustomConfig.RemotingDNS = "127.0.0.1";
            CustomConfig.RemotingPort = StandIn.Ports["BackEndPort"];
            DataConfig.F10URL = "http://127.0.0.1:" + StandIn.Ports["WebPort"] + "/F10Data/JLF10/";
            DataConfig.PrivatePlacementURL = "http://127.0.0.1:" + StandIn.Ports["WebPort"] + "/CostEngine/PrivatePlacement/";
            DataConfig.NewsURL = "http://127.0.0.1:" + StandIn.Ports["WebPort"] + "/NewsMineA/NewsMine.jsp";
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            AppWorkItem workItem = new AppWorkItem();
            workItem.Services.Add(new StockQuoteService(new BRITEZA.XTrend.Core.Protocol.XTrend()));
            workItem.Services.Add(new QuickWinService(new BRITEZA.XTrend.Core.Protocol.XTrend { Host = "127.0.0.1", Port = StandIn.Ports["QuickWinServerPort"] }));
            workItem.Services.Add(new RemotingService("tcp://" + CustomConfig.RemotingHost + ":" + CustomConfig.RemotingPort));
            workItem.Items.AddNew<ShellForm>("_shell");
            // Resx reads VelneMex.resx from the start folder; the test host starts from the SDK's.
            typeof(Resx).GetField("resxPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .SetValue(null, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VelneMex.resx"));
            return workItem;
        }

        public static AppController App(AppWorkItem workItem)
        {
            return workItem.Items.Get<ShellForm>("_shell").AppController;
        }

        /// <summary>
        /// Shows the main window, which builds its menu and tool strips as it loads.
        /// </summary>
        public static ShellForm Show(AppWorkItem workItem)
        {
            ShellForm shell = workItem.Items.Get<ShellForm>("_shell");
            shell.WindowState = FormWindowState.Normal;
            shell.Show();
            Application.DoEvents();
            return shell;
        }

        /// <summary>
        /// Behind the licence check, what a login does next: the quote service signed in with a
        /// user of the stand-in's data (the quick-win service takes the same user), then the init
        /// data, until they arrived.
        /// </summary>
        public static void SignIn(AppWorkItem workItem)
        {
            IStockQuote quote = workItem.Services.Get<IStockQuote>();
            IQuickWin quickWin = workItem.Services.Get<IQuickWin>();
            quote.SocketHost = "127.0.0.1";
            quote.SocketPort = StandIn.Ports["QuoteServerPort"];
            quote.UserName = quickWin.UserName = "demo";
            quote.Password = quickWin.Password = "demo123";
            // the back-end's user, as AccountController.ConnectedCode keeps it
            workItem.State["Identity"] = new BRITEZA.RENRILIN.Remoting.Identity { UserID = "demo", UserName = "demo", Password = "demo123" };
            InitController init = workItem.Items.AddNew<InitController>("_init");
            bool done = false;
            init.DataResponsed += delegate { done = true; };
            quote.Connect();
            init.RequestInitData();
            if (!Until(() => done)) throw new TimeoutException("init data");
            Custom.Data.SetCurrent(1, "600000");
        }

        /// <summary>
        /// A new work item, its main window shown and signed in.
        /// </summary>
        public static AppWorkItem SignedIn()
        {
            AppWorkItem workItem = NewWorkItem();
            Show(workItem);
            SignIn(workItem);
            return workItem;
        }

        public static object Active(AppWorkItem workItem, string workspace)
        {
            return workItem.Workspaces[workspace].ActiveSmartPart;
        }

        /// <summary>
        /// The node of a navigation tree, as LinkController jumps to it.
        /// </summary>
        public static T Jump<T>(AppWorkItem workItem, string group, string item) where T : class
        {
            (workItem.Items.Get<LinkController>("link") ?? workItem.Items.AddNew<LinkController>("link")).JumpTo(group, item);
            Assert.True(Until(() => Active(workItem, "subWorkspace") is T), item + " shows " + Active(workItem, "subWorkspace"));
            return (T)Active(workItem, "subWorkspace");
        }

        /// <summary>
        /// A click on a control that has no PerformClick (a link label of the program's).
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// VelneMex.resx as start.sh writes it: its web hosts on the stand-in's web port.
        /// </summary>
        public static void OnStandInWebHost()
        {
            string resx = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "XTrend.Tests.VelneMex.resx");
            System.IO.File.WriteAllText(resx, System.Text.RegularExpressions.Regex.Replace(
                System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VelneMex.resx")),
                @"<value>(http://)?127\.0\.0\.1(:[0-9]+)?", "<value>${1}127.0.0.1:" + StandIn.Ports["WebPort"]));
            typeof(Resx).GetField("resxPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, resx);
        }

        /// <summary>
        /// Runs the message loop until the condition holds (false after ten seconds).
        /// </summary>
        public static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 1000 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>
        /// A screen built up in a work item of its own with the back-end service, on a shown form.
        /// </summary>
        public static T Shown<T>(Form form) where T : Control
        {
            AppWorkItem workItem = new AppWorkItem();
            workItem.Services.Add(new RemotingService("tcp://127.0.0.1:" + StandIn.Ports["BackEndPort"]));
            T screen = workItem.Items.AddNew<T>("_view_" + typeof(T).Name);
            screen.Dock = DockStyle.Fill;
            form.Size = new System.Drawing.Size(820, 600);
            form.Controls.Add(screen);
            form.Show();
            return screen;
        }

        /// <summary>
        /// The first control of type T below parent.
        /// </summary>
        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// A key pressed in the main window.
        /// </summary>
        public static void Press(Form form, Keys key)
        {
            Message msg = Message.Create(form.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            form.PreProcessMessage(ref msg);
        }

        /// <summary>
        /// Opens a modal dialog, reads it while it shows and closes it.
        /// </summary>
        public static T WhileModal<T>(System.Action open, Func<Form, T> read)
        {
            T result = default(T);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (dialog != null)
                    {
                        timer.Stop();
                        result = read(dialog);
                        dialog.Close();
                    }
                };
                timer.Start();
                open();
            }
            return result;
        }

        /// <summary>
        /// Runs act as a user who answers Yes to each message box it opens and closes the download
        /// manager that a download opens.
        /// </summary>
        public static void AnsweringYes(System.Action act)
        {
            using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f.Modal || f is DownloadManager)).ToList())
                    {
                        Button yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Contains("Yes") || b.Text.Contains("是"));
                        if (yes != null) yes.PerformClick(); else form.Close();
                    }
                };
                user.Start();
                act();
            }
        }
    }
}
