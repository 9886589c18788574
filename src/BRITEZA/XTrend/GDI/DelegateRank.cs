/*
 * Draws the large-order ranking tables and maps clicks back to securities. DelegateRankDiagram
 * fetches the ranking for its RankType from SED.SpecialRank and draws a 20-pixel title band, a
 * header row and at most five rows of name, lots and price. It resolves a click height to that
 * row's security with the same row arithmetic. Four small subclasses choose only the ranking type
 * and the captions, and the view classes pair each diagram type with the generic SpecialRankView.
 */
using System;
using System.Drawing;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 大单委托排名表：排法同其他特殊排名（顶部 20 像素为标题，其余分六行：表头一行，排名至多五行），
    /// 三列为名称、委托量（手）、现价；双击一行得到该行的证券。
    /// </summary>
    public abstract class DelegateRankDiagram : SpecialRankDiagram
    {
        /// <summary>
        /// 排名的种类。
        /// </summary>
        protected abstract SpecialRankType RankType { get; }

        /// <summary>
        /// 标题。
        /// </summary>
        protected abstract string Title { get; }

        /// <summary>
        /// 数值一列的表头。
        /// </summary>
        protected abstract string ValueTitle { get; }

        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // The base is drawn first so the table is written over it.
            base.OnDraw(g, bounds);
            SingleSpecialRank rank = SED.SpecialRank.GetSingleSepcialRankByType(RankType);
            // The bold font is built for the title and headers and is disposed at the end of the
            // block.
            using (Font boldFont = new Font(Style.DefaultFont, FontStyle.Bold))
            {
                float columnWidth = bounds.Width / 3f;
                // Example: a height of 140 gives rows of 20; the header is centred 30 below the
                // top, and ranked row i at 20 + 20 × (i + 1) + 10.
                float rowHeight = (bounds.Height - 20) / 6f;
                DrawString(Title, bounds.X + bounds.Width / 2, bounds.Y + 10, StringAlignment.Center, Style.TagColor, boldFont, g);
                float y = bounds.Y + 20 + rowHeight / 2;
                DrawString("名称", bounds.X + columnWidth / 2, y, StringAlignment.Center, Style.TagColor, boldFont, g);
                DrawString(ValueTitle, bounds.X + columnWidth * 1.5f, y, StringAlignment.Center, Style.TagColor, boldFont, g);
                DrawString("现价", bounds.X + columnWidth * 2.5f, y, StringAlignment.Center, Style.TagColor, boldFont, g);

                // Without ranking data only the title and headers are shown.
                if (rank == null)
                    return;
                for (int i = 0; i < rank.Count && i < 5; i++)
                {
                    SingleSpecialRankItem item = rank[i];
                    // The static info supplies the symbol shown and the previous close used to
                    // colour the price.
                    SecurityStaticInfo staticInfo = SED.StaticInfoList[item.SecurityID];
                    y = bounds.Y + 20 + rowHeight * (i + 1) + rowHeight / 2;
                    // The numeric columns are right-aligned at their column's right edge less
                    // TextSpace; e.g. a value of 12345 shares is shown as 123 lots.
                    DrawString(staticInfo.Symbol, bounds.X + columnWidth / 2, y, StringAlignment.Center, Style.TagColor, Style.DefaultFont, g);
                    // 委托量以股计，显示为手
                    DrawString((item.Value / 100f).ToString("F0"), bounds.X + columnWidth * 2 - Style.TextSpace, y, StringAlignment.Far, Style.VolumnColor, Style.DefaultFont, g);
                    // This overload colours the price against the previous close.
                    DrawString(item.Price.ToString("F2"), bounds.X + columnWidth * 3 - Style.TextSpace, y, item.Price, staticInfo.PrevClosePx, g);
                }
            }
        }

        public override SecurityData GetSecurityData(int height, int y)
        {
            // Integer row height; below 26 pixels it is zero and the click is passed to the base.
            int rowHeight = (height - 20) / 6;
            if (rowHeight <= 0)
                return base.GetSecurityData(height, y);
            // 前两行为标题和表头
            int index = (y - 20) / rowHeight - 1;
            // The index mirrors OnDraw with the top at 0: at height 140 a click at y 65 gives 45 /
            // 20 - 1 = 1, the second ranked row; clicks on the title band or the header give a
            // negative index.
            SingleSpecialRank rank = SED.SpecialRank.GetSingleSepcialRankByType(RankType);
            // Only drawn rows, meaning existing entries and at most five, return a security; every
            // other click goes to the base.
            if (rank != null && y >= 20 && index >= 0 && index < rank.Count && index < 5)
            {
                return new SecurityData(rank[index].SecurityExchange, rank[index].SecurityID);
            }
            return base.GetSecurityData(height, y);
        }
    }

    /// <summary>
    /// 大单买入委托排名。
    /// </summary>
    public class DBuyRank : DelegateRankDiagram
    {
        /// <summary>
        /// Each subclass fixes only the ranking type read from SED.SpecialRank and the two
        /// captions.
        /// </summary>
        protected override SpecialRankType RankType { get { return SpecialRankType.DBuyOrder; } }
        protected override string Title { get { return "当日大单委买排名"; } }
        protected override string ValueTitle { get { return "委买（手）"; } }
    }

    /// <summary>
    /// 大单撤买排名。
    /// </summary>
    public class DCancelBuyRank : DelegateRankDiagram
    {
        protected override SpecialRankType RankType { get { return SpecialRankType.DCancelBuyOrder; } }
        protected override string Title { get { return "当日大单撤买排名"; } }
        protected override string ValueTitle { get { return "撤买（手）"; } }
    }

    /// <summary>
    /// 大单卖出委托排名。
    /// </summary>
    public class DSellRank : DelegateRankDiagram
    {
        protected override SpecialRankType RankType { get { return SpecialRankType.SpecialSellTotal; } }
        protected override string Title { get { return "当日大单委卖排名"; } }
        protected override string ValueTitle { get { return "委卖（手）"; } }
    }

    /// <summary>
    /// 大单撤卖排名。
    /// </summary>
    public class DCancelSellRank : DelegateRankDiagram
    {
        protected override SpecialRankType RankType { get { return SpecialRankType.SpecialCancelSellTotal; } }
        protected override string Title { get { return "当日大单撤卖排名"; } }
        protected override string ValueTitle { get { return "撤卖（手）"; } }
    }

    /// <summary>
    /// Each view adds nothing beyond its type argument, which tells the generic view which diagram
    /// type to use.
    /// </summary>
    public class DBuyRankView : SpecialRankView<DBuyRank>
    {
    }

    public class DCancelBuyRankView : SpecialRankView<DCancelBuyRank>
    {
    }

    public class DSellRankView : SpecialRankView<DSellRank>
    {
    }

    public class DCancelSellRankView : SpecialRankView<DCancelSellRank>
    {
    }

    /// <summary>
    /// 单笔成交金额排名的视图。
    /// </summary>
    public class SingleBiValueRankView : SpecialRankView<SingleBiValueRank>
    {
    }
}
