using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    /// 个股分笔成交：当前证券最近的成交，最新的一笔在最下面，画满为止。每行为时间、成交价
    /// （按昨收定颜色）、成交量（手）和买卖方向（B 红、S 绿）。
    /// </summary>
    public class MarketTransReport : JBoundsDiagram
    {
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            Transaction transaction = Data.SED.Transaction;
            // Only whole rows; a partial row at the bottom is dropped. Height 200 with row height
            // 18 gives 11 rows.
            int n = (int)(bounds.Height / Style.RowHeight);
            if (n > transaction.Count)
            {
                n = transaction.Count;
            }
            float prevClose = Data.SED.CurrentStaticInfo.PrevClosePx;
            float time = bounds.X + Style.TextSpace;
            float price = bounds.X + bounds.Width * 0.55f;
            // The volume column ends 16 px left of the flag column to leave room for B or S.
            float volume = bounds.Right - Style.TextSpace - 16;
            float flag = bounds.Right - Style.TextSpace;
            float y = bounds.Y + Style.RowHeight / 2;
            // Starts at Count - n, so the newest n trades are shown, oldest at the top and latest
            // at the bottom.
            for (int i = transaction.Count - n; i < transaction.Count; i++)
            {
                TransactionItem item = transaction[i];
                DrawString(item.TradeTime.Convert(DateTimeType.Time), time, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
                DrawString(item.TradePrice.ConvertToString(Style.Decimals), price, y, item.TradePrice, prevClose, g);
                // Shares shown in lots of 100: 12300 becomes 123.
                DrawString((item.TradeQty / 100).ConvertToString(0), volume, y, StringAlignment.Far, Style.VolumnColor, Style.DefaultFont, g);
                // Other trade types get no flag.
                if (item.TradeType == 'B')
                {
                    DrawString("B", flag, y, StringAlignment.Far, Style.UpColor, Style.DefaultFont, g);
                }
                else if (item.TradeType == 'S')
                {
                    DrawString("S", flag, y, StringAlignment.Far, Style.DownColor, Style.DefaultFont, g);
                }
                y += Style.RowHeight;
            }
        }
    }

    /// <summary>
    /// 个股分笔成交图
    /// </summary>
    public class MarketTransReportChart : JStyleChart<MarketTransReport>
    {
    }
}
