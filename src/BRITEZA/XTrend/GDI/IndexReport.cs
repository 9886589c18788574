/*
 * Draws an index snapshot as twelve label/value rows. The current level, change and percentage
 * come from Data.SED.CurrentIndexData compared with the static previous close. Then come turnover,
 * volume, the previous close, today's open, high and low, and the up, flat and down counts from
 * Data.SED.MarketOverview. Price-type rows pass the value and the previous close to a DrawString
 * overload instead of a fixed color, while the count rows use fixed up, equal and down colors.
 * Horizontal rules split the rows into groups, and after drawing, the block's height is stored for
 * the hosting chart.
 */
using System.Drawing; 
using System.Drawing.Drawing2D; 

using BRITEZA.XTrend.Data; 
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI 
{ 
 using static BRITEZA.XTrend.Common.Custom;
 public class IndexReport : JBoundsDiagram 
 { 
  /// <summary>
  /// Stays 0 until OnDraw has run once, so Height read before the first paint is zero.
  /// </summary>
  private float height = 0; 

  protected override void OnDraw(Graphics g, RectangleF bounds) 
  { 
   float x = bounds.X + Style.TextSpace; 
   float y = bounds.Y + Style.RowHeight / 2; 
   float width = bounds.Width - Style.TextSpace - Style.TextSpace; 
   float rowHeight = Style.RowHeight; 

   //******************************************************************************** 
   //指数 
   //******************************************************************************** 
   DrawString("最新指数", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   // Formatted with Style.Decimals, like every index-level row below.
   string value = CommonFunction.ConvertToString(Data.SED.CurrentIndexData.CloseIndex, Style.Decimals); 
   DrawString(value, x + width, y, Data.SED.CurrentIndexData.CloseIndex, 
    Data.SED.CurrentStaticInfo.PrevClosePx, g); y += rowHeight; 

   DrawString("指数涨跌", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   // Shows 0 instead of a difference when either the previous close or the current index is zero.
   // Without this, a missing index would show minus the whole previous close.
   value = CommonFunction.ConvertToString(Data.SED.CurrentStaticInfo.PrevClosePx == 0 || Data.SED.CurrentIndexData.CloseIndex == 0 ? 0 : 
    Data.SED.CurrentIndexData.CloseIndex - Data.SED.CurrentStaticInfo.PrevClosePx, Style.Decimals); 
   DrawString(value, x + width, y, Data.SED.CurrentIndexData.CloseIndex,Data.SED.CurrentStaticInfo.PrevClosePx, g); 
   // y is a row midpoint, so y - RowHeight/2 is the top edge of the row. Here y is bounds.Y plus
   // 1.5 rows, which puts a full-width rule at bounds.Y plus one row, between the level row and
   // the change row.
   DrawHLine(y - Style.RowHeight / 2, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Solid, g); y += rowHeight; 

   DrawString("涨跌幅度", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   // The same zero guard protects the division. With a previous close of 3000 and an index of
   // 3030, the ratio is 0.01 before percent formatting, while a zero previous close yields 0
   // instead of dividing by zero.
   value = CommonFunction.ConvertToPercent(Data.SED.CurrentStaticInfo.PrevClosePx == 0 || Data.SED.CurrentIndexData.CloseIndex == 0 ? 0 :
    (Data.SED.CurrentIndexData.CloseIndex - Data.SED.CurrentStaticInfo.PrevClosePx) / Data.SED.CurrentStaticInfo.PrevClosePx,
    Style.Decimals); 
   DrawString(value, x + width, y, Data.SED.CurrentIndexData.CloseIndex, Data.SED.CurrentStaticInfo.PrevClosePx, g); y += rowHeight; 

   DrawString("总成交额", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   // Turnover is divided by 10,000 and volume by 1,000,000, each shown without decimals and with a
   // unit suffix appended.
   value = CommonFunction.ConvertToString(Data.SED.CurrentIndexData.Turnover / 10000f, 0)+"万"; 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); 
   DrawHLine(y - Style.RowHeight / 2, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Solid, g); y += rowHeight; 

   DrawString("总成交量", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   value = CommonFunction.ConvertToString(Data.SED.CurrentIndexData.TotalVolumeTraded / 1000000f, 0)+"万手"; 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight; 

   DrawString("前日收盘", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   value = CommonFunction.ConvertToString(Data.SED.CurrentStaticInfo.PrevClosePx, Style.Decimals); 
   DrawString(value, x + width, y, StringAlignment.Far, Style.EqualColor, Style.DefaultFont, g); 
   DrawHLine(y - Style.RowHeight / 2, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Solid, g); 
   y += rowHeight; 

   DrawString("今日开盘", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   // A zero open, high or low is shown as a dash. Otherwise the level is passed with the previous
   // close, like the rows above.
   value = Data.SED.CurrentIndexData.OpenIndex == 0 ? "-" : 
    CommonFunction.ConvertToString(Data.SED.CurrentIndexData.OpenIndex, Style.Decimals); 
   DrawString(value, x + width, y, Data.SED.CurrentIndexData.OpenIndex, Data.SED.CurrentStaticInfo.PrevClosePx, g); y += rowHeight; 

   DrawString("今日最高", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   value = Data.SED.CurrentIndexData.HighIndex == 0 ? "-" : 
    CommonFunction.ConvertToString(Data.SED.CurrentIndexData.HighIndex, Style.Decimals); 
   DrawString(value, x + width, y, Data.SED.CurrentIndexData.HighIndex, Data.SED.CurrentStaticInfo.PrevClosePx, g); y += rowHeight; 

   DrawString("今日最低", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   value = Data.SED.CurrentIndexData.LowIndex == 0 ? "-" : 
    CommonFunction.ConvertToString(Data.SED.CurrentIndexData.LowIndex, Style.Decimals); 
   DrawString(value, x + width, y, Data.SED.CurrentIndexData.LowIndex, Data.SED.CurrentStaticInfo.PrevClosePx, g); y += rowHeight; 

   DrawString("上涨家数", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   DrawString(Data.SED.MarketOverview.StockUpCount.ToString(), x + width, y, StringAlignment.Far, Style.UpColor, Style.DefaultFont, g);
   DrawHLine(y - Style.RowHeight / 2, bounds.X, bounds.Right, 1, Style.ForeColor, DashStyle.Solid, g); y += rowHeight; 

   DrawString("平盘家数", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   DrawString(Data.SED.MarketOverview.StockEqualCount.ToString(), x + width, y, StringAlignment.Far, Style.EqualColor, Style.DefaultFont, g); y += rowHeight;

   DrawString("下跌家数", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   DrawString(Data.SED.MarketOverview.StockDownCount.ToString(), x + width, y, StringAlignment.Far, Style.DownColor, Style.DefaultFont, g); 

   // Twelve rows were drawn, so the block is twelve row heights tall; the half-row offset at the
   // start is not added.
   height = Style.RowHeight*12;
  } 

  /// <summary>
  /// Height of the block from the last OnDraw, which IndexReportChart copies into its own control
  /// height.
  /// </summary>
  public float Height 
  { 
   get{ return height;} 
  } 


 } 
} 
