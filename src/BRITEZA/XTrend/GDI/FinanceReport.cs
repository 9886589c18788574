/*
 * Draws a fixed list of finance figures for one security as label/value rows inside the given
 * bounds. Labels are left-aligned and values right-aligned across the padded width. Most values
 * come straight from Data.SED.CurrentFinanceInfo and are scaled and formatted here. The price
 * ratio, total market value and net assets per share instead come from a StockCalc built over the
 * same Data, keyed by the security's exchange and ID. Each row moves down one Style.RowHeight, and
 * no total height is recorded.
 */
using System; 
using System.Text; 
using System.Drawing; 
using System.Windows.Forms; 
using System.Drawing.Drawing2D; 

using BRITEZA.XTrend.Data; 
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI 
{ 
    using static BRITEZA.XTrend.Common.Custom;
    public class FinanceReport : JBoundsDiagram 
 { 
  protected override void OnDraw(Graphics g, RectangleF bounds) 
  { 
   // Labels start at x and values end at x + width, which leaves Style.TextSpace of padding on
   // both sides of bounds.
   float x = bounds.X + Style.TextSpace; 
   // Starting half a row down puts y in the middle of the first row band, and each row then adds
   // one rowHeight.
   float y = bounds.Y + Style.RowHeight / 2; 
   float width = bounds.Width - Style.TextSpace - Style.TextSpace; 
   float rowHeight = Style.RowHeight; 

   // One StockCalc serves every derived row below, and exchange and code are read once so all of
   // those lookups refer to the same security.
   StockCalc sc = new StockCalc(Data); 
   byte exchange = Data.SecurityExchange; 
   string code = Data.SecurityID; 

   DrawString("总股本(万股)", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   // Share counts are divided by 100 and shown with no decimals, so 1,234,500 becomes 12345.
   string value = CommonFunction.ConvertToString(Data.SED.CurrentFinanceInfo.OutStandingShares / 100f, 0); 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight; 

   DrawString("流通A/B股(万股)", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   value = CommonFunction.ConvertToString(Data.SED.CurrentFinanceInfo.PublicFloatShareQty / 100f, 0); 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight; 

   DrawString("股东总数", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   value = Data.SED.CurrentFinanceInfo.TotalHolders.ToString();
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight; 

   DrawString("*市盈率(倍)", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   // Only a positive ratio is printed, and a zero or negative result falls through to the dash.
   float pe = sc.GetPERadio(exchange, code); 
   if (pe > 0) 
   { 
    if (exchange == Const.ExchangeOfSHA) 
    { 
     // For bonds on the exchange equal to Const.ExchangeOfSHA, the ratio is multiplied by 6.8
     // before formatting. Other exchanges and instrument types keep the StockCalc value.
     if (Data[exchange].StaticInfoList[code].InstrumentType == InstrumentType.Bond) 
      pe = pe * 6.8f; 
    } 
    value = CommonFunction.ConvertToString(pe, 0); 
   } 
   else 
   { 
    value = "—"; 
   } 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight; 

   DrawString("总市值(亿元)", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   // The StockCalc total is divided by 1,000,000 and kept to two decimals, so 2,500,000 becomes
   // 2.5 before formatting.
   value = CommonFunction.ConvertToString(sc.GetTotalPrice(exchange, code) / 1000000f, 2); 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight; 

   DrawString("每股收益(元)", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   value = CommonFunction.ConvertToString(Data.SED.CurrentFinanceInfo.EarningPerShare, 4); 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight; 

   DrawString("每股净资产(元)", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   value = CommonFunction.ConvertToString(sc.GetNetProperty(exchange, code), 2); 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight; 

   DrawString("营业收入(万元)", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   // The income, assets and profit rows all divide by 10,000 and drop the decimals.
   value = CommonFunction.ConvertToString(Data.SED.CurrentFinanceInfo.MainIncoming / 10000f, 0); 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight; 

   DrawString("资产总计(万元)", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   value = CommonFunction.ConvertToString(Data.SED.CurrentFinanceInfo.TotalProperty / 10000f, 0); 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight; 

   DrawString("净利润(万元)", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
   value = CommonFunction.ConvertToString(Data.SED.CurrentFinanceInfo.NetProfit / 10000f, 0); 
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight;

   DrawString("报告日期", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g);
   value = Functions.Convert(Data.SED.CurrentFinanceInfo.ReportDate, DateTimeType.Short);
   DrawString(value, x + width, y, StringAlignment.Far, Style.OtherColor, Style.DefaultFont, g); y += rowHeight;

   // Footnote for the asterisk on the ratio label, drawn one row below the report date without
   // moving y further.
   DrawString("*市盈率为复权后的市盈率", x, y, StringAlignment.Near, Style.TagColor, Style.DefaultFont, g); 
  } 
 }
} 
