/*
 * Tests of AddInController against add-in libraries compiled at test time by
 * AddInLoaderTests.BuildAddIn. The first test builds a document of two parts, links them and saves
 * it as a scheme file. It then loads that scheme by name through the controller into a
 * DeckWorkspace. It checks the parts, a parameter passed in the load string, the panel's entry in
 * the work item, and that the restored linkage carries an event from one part to the other. The
 * second test shows a popup form through the controller and checks that Application.Exit disposes
 * it.
 */
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.AddIn.WinForms;
using BRITEZA.RENRILIN.AddIn.WinForms.Docking;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.WinForms;
using Xunit;

namespace XTrend.Tests.AddIn
{
    public class AddInControllerTests
    {
        [Fact]
        public void LoadOpensASavedSchemeInItsPanelWithItsParametersAndLinkages()
        {
            // Picker publishes Picked and Chart subscribes with OnPicked, both carrying a string
            // Code parameter; the later Pick call only reaches Chart through a linkage restored
            // from the scheme.
            string file = AddInLoaderTests.BuildAddIn("SchemeParts", @"
                using System;
                using System.Windows.Forms;
                using BRITEZA.RENRILIN.AddIn;
                namespace Scheme {
                    [AddInPart] public class Picker : UserControl {
                        [LinkageEventPublication] public event EventHandler<DataEventArgs<string>> Picked;
                        [AddInParameter] public string Code { get; set; }
                        public void Pick(string code) { Picked(this, new DataEventArgs<string>(code)); }
                    }
                    [AddInPart] public class Chart : UserControl {
                        [AddInParameter] public string Code { get; set; }
                        [LinkageEventSubscription] public void OnPicked(object sender, DataEventArgs<string> e) { Code = e.Data; }
                    }
                }", "System.Windows.Forms.dll");

            // A document of the two parts, linked, saved as the scheme "Pair".
            AddInPanel document = new AddInPanel();
            new AddInContent(file, "Scheme.Picker").Show(document, DockState.Document);
            new AddInContent(file, "Scheme.Chart").Show(document, DockState.Document);
            // The handler gets the active linkages and all candidate ones; it copies every
            // candidate into the active set and returns true, so the saved scheme holds the
            // Picker-to-Chart link.
            document.BuildLinkageHandler((active, all) => { foreach (var l in all) active.Add(l); return true; });
            document.SaveAsXml(FunctionSchemeUtility.IO.GetSchemeFileName("Pair"));

            WorkItem workItem = new WorkItem();
            AddInController controller = workItem.Items.AddNew<AddInController>("addins");
            DeckWorkspace workspace = new DeckWorkspace();

            // The load string is the scheme name followed by an assignment: per the later
            // assertions, "0.Code=600001" sets Code on content 0, the Picker, to "600001", and
            // Load returns "Pair".
            Assert.Equal("Pair", controller.Load("Pair 0.Code=600001", workspace));

            AddInPanel panel = (AddInPanel)workspace.ActiveSmartPart;
            // The loaded panel is a new one built from the saved file, not the document object
            // that was saved.
            Assert.NotSame(document, panel);
            Assert.Equal(2, panel.Contents.Count);
            object picker = ((IAddInContent)panel.Contents[0]).AddPart;
            object chart = ((IAddInContent)panel.Contents[1]).AddPart;
            Assert.Equal("Scheme.Picker", picker.GetType().FullName);
            Assert.Equal("600001", picker.GetType().GetProperty("Code").GetValue(picker, null));
            // The loaded panel is registered in the work item's items under the scheme name.
            Assert.Same(panel, workItem.Items.Get<AddInPanel>("Pair"));

            // Pick raises Picked; Chart's Code becoming "000001" shows that the linkage came back
            // with the scheme.
            picker.GetType().GetMethod("Pick").Invoke(picker, new object[] { "000001" });
            Assert.Equal("000001", chart.GetType().GetProperty("Code").GetValue(chart, null));
        }

        [Fact]
        public void ACachedPopupFormDoesNotStopTheApplicationsExit()
        {
            string file = AddInLoaderTests.BuildAddIn("PopupForms", @"
                namespace Tools { public class Popup : System.Windows.Forms.Form { } }", "System.Windows.Forms.dll");
            WorkItem workItem = new WorkItem();
            AddInController controller = workItem.Items.AddNew<AddInController>("addins");
            controller.Show(file, "Tools.Popup", Point.Empty, null);
            // The popup is taken to be the newest entry in Application.OpenForms, the one Show
            // just opened.
            Form popup = Application.OpenForms[Application.OpenForms.Count - 1];
            FormClosingEventHandler refuse = (sender, e) => e.Cancel = true;
            using (Form last = new Form())
            {
                // A window opened after the popup refuses, which stops the exit before it ends
                // the test host's message loop.
                last.FormClosing += refuse;
                last.Show();
                // The popup was opened before last; the exit stops at last's refusal, yet the
                // assertion below expects the popup to be disposed by then.
                Application.Exit();
                // The handler is removed before the using block disposes last, so last can then
                // close.
                last.FormClosing -= refuse;
            }
            Assert.True(popup.IsDisposed);
        }
    }
}
