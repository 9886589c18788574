using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using Xunit;

namespace XTrend.Tests.Controls
{
    [Collection("WinForms")]
    public class JUserControlTests
    {
        [Fact]
        public void AChartDrawsIntoItsBitmapThroughOnDrawToBitmap()
        {
            using (JStyleChart chart = new JStyleChart())
            {
                chart.Size = new Size(120, 80);
                chart.Draw();

                // Draw renders into the cached bitmap through OnDrawToBitmap and keeps a copy as
                // the background, cleared to the style's back color.
                Bitmap bmp = (Bitmap)chart.BackgroundImage;
                Assert.Equal(chart.Size, bmp.Size);
                Assert.Equal(Custom.Style.BackColor.ToArgb(), bmp.GetPixel(60, 40).ToArgb());
            }
        }
    }
}
