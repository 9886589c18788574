using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Modules;
using Xunit;

namespace XTrend.Tests.Controls
{
    public class ResourcesTests
    {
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
        public void ShippedVelneMexHoldsTheWebHostAndTheContextMenuMaps()
        {
            // The test host starts from the SDK's folder, not from the program's; Resx is pointed
            // at the copy that ships beside the program's assembly.
            typeof(Resx).GetField("resxPath", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "VelneMex.resx"));
            Assert.Equal("127.0.0.1", Resx.GetObject<string>("RSS"));
            ContextMenuStripMap map = Xsd.Deserialize<ContextMenuStripMap>(Resx.GetObject<string>("BRITEZA.XTrend.Modules.MyInvestCombine"));
            Assert.Equal(new[] { "MyInvestCombineToReal", "AddMyInvestCombineToF10", "Remove", "Delete", "DeleteAll" },
                System.Array.ConvertAll(map.Mapping, m => m.CommandName));
            Assert.Null(Xsd.Deserialize<ContextMenuStripMap>(Resx.GetObject<string>("NoSuchSite")));
        }
    }
}
