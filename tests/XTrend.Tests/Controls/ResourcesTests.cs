using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Modules;
using Xunit;

namespace XTrend.Tests.Controls
{
    [Collection("WinForms")]
    public class ResourcesTests
    {
        public class RemoveHandler
        {
            public int Removed;

            [BRITEZA.RENRILIN.MVC.Commands.CommandHandler("BRITEZA.XTrend.Modules.MyInvestCombine.Remove")]
            public void Remove(object sender, System.EventArgs e)
            {
                Removed++;
            }
        }

        [Fact]
        public void ImagesTheDesignerCodeReadsByNameLoad()
        {
            // Properties.Resources (a strongly typed accessor) and a form's own .resx
            // (ComponentResourceManager) are both read while the controls are built.
            using (DateTimeControl dates = new DateTimeControl())
            using (AuthorityMediaReportHeader header = new AuthorityMediaReportHeader())
            {
                Button down = (Button)typeof(DateTimeControl).GetField("jButtonDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dates);
                Assert.NotNull(down.Image);
                Assert.NotNull(header.BackgroundImage);
            }
        }

        [Fact]
        public void ShippedVelneMexHoldsTheWebHostAndTheContextMenus()
        {
            // The test host starts from the SDK's folder, not from the program's; Resx is pointed
            // at the copy that ships beside the program's assembly.
            typeof(Resx).GetField("resxPath", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "VelneMex.resx"));
            Assert.Equal("127.0.0.1", Resx.GetObject<string>("RSS"));

            WorkItem workItem = new WorkItem();
            ContextMenuStripController controller = workItem.Items.AddNew<ContextMenuStripController>("contextMenus");
            string site = "BRITEZA.XTrend.Modules.MyInvestCombine";
            RemoveHandler handler = workItem.Items.AddNew<RemoveHandler>("handler");

            ContextMenuStrip menu = controller.Create(site);
            Assert.Equal(new[] { "查看实时行情", "查看F10", "剔除股票", "清理股票", "全部清理" },
                menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            menu.Items[2].PerformClick();
            Assert.Equal(1, handler.Removed);
            // One strip per site, and none for a view without a map.
            Assert.Null(controller.Create(site));
            Assert.Null(controller.Create("BRITEZA.XTrend.Modules.NoSuchView"));
        }
    }
}
