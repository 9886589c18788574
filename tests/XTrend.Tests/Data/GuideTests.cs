/*
 * xmlGuideLoad reads a guide by its type name and overlays the parameters saved in
 * GuideParameters.xml beside the program, and GuideDataConfig removes those saves. Guide.GetTypes
 * lists guides by the pane they draw in. WithSavedParameters puts the given content into the file
 * for one check and then restores the file's earlier state, so these tests leave it as they found
 * it. Equality of guides and of their lines is checked in memory.
 */
using System.IO;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using Xunit;

namespace XTrend.Tests.Data
{
    /// <summary>
    /// Guides are found by their pane and loaded with the parameters the user saved.
    /// </summary>
    public class GuideTests
    {
        /// <summary>
        /// Runs <paramref name="check"/> with GuideParameters.xml holding <paramref name="saved"/>,
        /// then puts the file back as it was.
        /// </summary>
        static void WithSavedParameters(string saved, System.Action check)
        {
            string file = Path.Combine(Application.StartupPath, "GuideParameters.xml");
            // Keeps the existing bytes, or null when there is no file, so the finally block can
            // either restore the bytes exactly or delete the file it created.
            byte[] original = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                File.WriteAllText(file, saved);
                check();
            }
            finally
            {
                if (original != null) File.WriteAllBytes(file, original);
                else File.Delete(file);
            }
        }

        [Fact]
        public void SavedParametersReplaceTheGuideDefaults()
        {
            // The layout GuideDataConfig.SaveToXML writes: the last saved element wins.
            WithSavedParameters("<?xml version=\"1.0\" encoding=\"utf-8\"?><Data>"
                + "<GuideName GuideName=\"BRITEZA.XTrend.Data.MA\">"
                + "<BRITEZA.XTrend.Data.MA Parameters1=\"3\" Description=\"old\" />"
                + "<BRITEZA.XTrend.Data.MA FormulaName1=\"MA1\" Parameters1=\"2\" Color1=\"-65536\" Description=\"两日均价\" />"
                + "</GuideName></Data>", () =>
            {
                // The second MA element is the one applied. MA1 takes parameter 2 and its colour
                // from it, while MA2 is absent from the saved element and keeps its default of 10.
                Guide ma = new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.MA");

                Assert.Equal("两日均价", ma.Description);
                Assert.Equal(new[] { 2 }, ma.GetItem("MA1").FormulaData.Parameters);
                Assert.Equal(-65536, ma.GetItem("MA1").Color.ToArgb());
                Assert.Equal(new[] { 10 }, ma.GetItem("MA2").FormulaData.Parameters);

                // A guide with no saved entry still loads under its full type name, and a name
                // that matches no guide type gives null.
                Assert.Equal("BRITEZA.XTrend.Data.SYL", new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.SYL").Name);
                Assert.Null(new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.NoSuchGuide"));
            });
        }

        [Fact]
        public void DeletingTheSavedParametersRemovesEverySave()
        {
            // Saved twice, then 恢复默认
            WithSavedParameters("<?xml version=\"1.0\" encoding=\"utf-8\"?><Data>"
                + "<GuideName GuideName=\"BRITEZA.XTrend.Data.MA\">"
                + "<BRITEZA.XTrend.Data.MA FormulaName1=\"MA1\" Parameters1=\"3\" />"
                + "<BRITEZA.XTrend.Data.MA FormulaName1=\"MA1\" Parameters1=\"2\" />"
                + "</GuideName></Data>", () =>
            {
                BRITEZA.XTrend.Modules.GuideDataConfig config = new BRITEZA.XTrend.Modules.GuideDataConfig();
                // After the delete, IsLock reports false and MA1 is back at its default parameter
                // 5, even though two saves had been written.
                config.DeleteData("BRITEZA.XTrend.Data.MA");

                Assert.False(config.IsLock("BRITEZA.XTrend.Data.MA"));
                Assert.Equal(new[] { 5 }, new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.MA").GetItem("MA1").FormulaData.Parameters);
            });
        }

        [Fact]
        public void GuidesWithTheSameLinesAreEqualAndALineIsNeverNullOrText()
        {
            MA changed = new MA();
            changed.GetItem("MA1").FormulaData.InitParameters(7);

            // Two fresh MAs compare equal line by line. Changing one line's parameter to 7 makes
            // them differ, and a line compared with null or with a string is not equal.
            Assert.True(new MA().Equals(new MA()));
            Assert.False(new MA().Equals(changed));
            Assert.False(new MA().GetItem("MA1").Equals(null));
            Assert.False(new MA().GetItem("MA1").Equals("MA1"));
        }

        [Fact]
        public void GuidesAreListedByTheirPane()
        {
            // GetTypes filters by GuideTargetType, so MA appears under Price but not under Normal.
            Assert.Contains(typeof(MA), Guide.GetTypes(GuideTargetType.Price));
            Assert.Contains(typeof(MA2), Guide.GetTypes(GuideTargetType.Volume));
            Assert.Contains(typeof(MACD), Guide.GetTypes(GuideTargetType.Normal));
            Assert.Contains(typeof(ZLDJCM), Guide.GetTypes(GuideTargetType.Time));
            Assert.DoesNotContain(typeof(MA), Guide.GetTypes(GuideTargetType.Normal));
        }
    }
}
