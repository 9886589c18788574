using BRITEZA.XTrend.Common;
using Xunit;

namespace XTrend.Tests.Data
{
    /// <summary>
    /// A view entered through a Target takes the Target's parameters into its properties.
    /// </summary>
    public class TargetTests
    {
        public class ResearchView
        {
            [TargetParameter("股票代码")]
            public string SearchStockCode { get; set; }

            [TargetParameter("交易日")]
            public int TradeDate { get; set; }
        }

        public class OtherView
        {
            public string SearchStockCode { get; set; }
        }

        [Fact]
        public void TheTargetedViewGetsTheParametersNamedAfterItsProperties()
        {
            Target target = new Target(typeof(ResearchView).FullName);
            target.Type = TargetType.View;
            target.AddParameter("SearchStockCode", "600001");
            // When a name is added twice, the later value wins, so the view gets 600000 and not
            // 600001.
            target.AddParameter("SearchStockCode", "600000");
            target.AddParameter("TradeDate", "20240105");
            // A parameter with no matching property is passed over and does not make Affect fail.
            target.AddParameter("NoSuchProperty", "x");

            ResearchView view = new ResearchView();
            Assert.True(target.Affect(view));
            Assert.Equal("600000", view.SearchStockCode);
            Assert.Equal(20240105, view.TradeDate);
            Assert.Equal("600000", target.GetPropertyValue("SearchStockCode"));

            OtherView other = new OtherView();
            // OtherView is not the type the Target names, so Affect returns false and sets none of
            // its properties.
            Assert.False(target.Affect(other));
            Assert.Null(other.SearchStockCode);
            Assert.False(target.Affect(null));
            // A Target made without a view name affects nothing.
            Assert.False(new Target().Affect(view));
        }
    }
}
