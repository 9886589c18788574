/*
 * Draws a table of the latest trades from Data.SED.Transaction, with as many rows as fit the
 * height. OnDraw uses IsTotal to pick the row source. GetItems returns single trades, where a
 * repeated time becomes a small sequence number. GetTotalItems merges runs of equal times into one
 * row with summed quantity. DrawItems then writes the time, price and quantity columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRITEZA.XTrend.GDI;
using System.Drawing;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    public class IndexTransReport : JBoundsDiagram
    {
        private bool isTotal = false;
        public bool IsTotal
        {
            get { return isTotal; }
            set { isTotal = value; }
        }
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            // Row count is the number of whole RowHeight bands. It is capped at the trade count so
            // the start index in GetItems never drops below zero.
            int n = (int)(bounds.Height / Style.RowHeight);

            if (n > Data.SED.Transaction.Count)
            {
                n = Data.SED.Transaction.Count;
            }
            if (isTotal)
            {
                DrawItems(GetTotalItems(n), bounds, g);
            }
            else
            {
                DrawItems(GetItems(n), bounds, g);
            }
        }
        private void DrawItems(IList<TransactionItem> items, RectangleF bounds, Graphics g)
        {
            // Times end at one third of the width, prices are placed at two thirds, and quantities
            // end 12 units inside the text margin.
            float left = bounds.X + bounds.Width / 3;
            float center = bounds.Right - bounds.Width / 3;
            float right = bounds.Right - Style.TextSpace - 12;
            float right2 = bounds.Right - Style.TextSpace;
            float y = bounds.Y + Style.RowHeight / 2;

            for (int i = 0; i < items.Count; i++)
            {
                // A TradeTime under three digits is a sequence number set by GetItems and is
                // printed as it is. Longer values are formatted to minutes.
                var s = items[i].TradeTime.ToString().Length < 3 ? items[i].TradeTime.ToString() : items[i].TradeTime.Convert(DateTimeType.TimeMinuteFormat);
                DrawString(s, left, y, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                s = items[i].TradePrice.ConvertToString(Style.Decimals);
                DrawString(s, center, y, items[i].TradePrice, Data.SED.CurrentStaticInfo.PrevClosePx, g);
                s = items[i].TradeQty.ConvertToString(0);
                DrawString(s, right, y, StringAlignment.Far, Style.VolumnColor, Style.DefaultFont, g);
                y += Style.RowHeight;
            }
        }
        private IList<TransactionItem> GetItems(int n)
        {
            var list = new List<TransactionItem>();
            for (int i = Data.SED.Transaction.Count - n; i < Data.SED.Transaction.Count; i++)
            {
                var s = new TransactionItem();
                s.TradeTime = Data.SED.Transaction[i].TradeTime;
                s.TradePrice = Data.SED.Transaction[i].TradePrice;
                s.TradeQty = Data.SED.Transaction[i].TradeQty;
                s.TradeType = Data.SED.Transaction[i].TradeType;
                // The first row of the window keeps its time. Later rows count back over earlier
                // trades with the same time, so times 930, 930, 930 become 930, 2, 3.
                if (i > Data.SED.Transaction.Count - n)
                {
                    for (int j = 1; (i - j) >= 0 && Data.SED.Transaction[i].TradeTime == Data.SED.Transaction[i - j].TradeTime; j++)
                        s.TradeTime = j + 1;

                }
                list.Add(s);
            }
            return list;
        }
        private IList<TransactionItem> GetTotalItems(int n)
        {
            var list = new SortedList<int, TransactionItem>();
            var num = 0;
            for (int i = Data.SED.Transaction.Count - 1; i >= 0; i--)
            {
                if (num >= n) break;
                var s = new TransactionItem();
                s.TradeTime = Data.SED.Transaction[i].TradeTime;
                s.TradePrice = Data.SED.Transaction[i].TradePrice;
                s.TradeQty = Data.SED.Transaction[i].TradeQty;
                s.TradeType = Data.SED.Transaction[i].TradeType;
                // Adjacent trades with equal time fold into one item with summed quantity, keeping
                // the latest trade's price and type.
                while (i > 0 && s.TradeTime == Data.SED.Transaction[i - 1].TradeTime)
                {
                    s.TradeQty += Data.SED.Transaction[i - 1].TradeQty;
                    i--;
                }
                // A time already taken from a later, non-adjacent run is skipped. The SortedList
                // orders rows by ascending time, so times 930, 930, 931 with quantities 100, 200,
                // 50 give 930 with 300, then 931 with 50.
                if (!list.ContainsKey(s.TradeTime))
                {
                    list.Add(s.TradeTime, s);
                    num++;
                }
            }
            return list.Values;
        }
    }

    public class IndexTransReportChart : JStyleChart<IndexTransReport>
    {
    }
}
