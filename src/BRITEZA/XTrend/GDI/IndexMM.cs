/*
 * Draws the intraday price line for one exchange's fixed index code. The exchange setting picks
 * the minute series and static info, and the visible high and low prices set a vertical scale
 * centred on a base price. The coordinate grid is drawn first, then the line.
 */
using System;
using System.Drawing;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
	public class IndexMM : MDiagram<CoordinateMM>
	{
		protected override void OnDraw(Graphics g,XYFrame xyFrame,XYStatus xyStatus)
		{
			MinuteData minuteData = new MinuteData();
			SecurityStaticInfo securityStaticInfo = new SecurityStaticInfo();
			// When the exchange matches neither case, both objects stay freshly constructed.
			switch(Custom.Data.SecurityExchange)
			{
				case Const.ExchangeOfSHA:
					minuteData = Custom.Data.SED.MinuteDataList[Const.ExchangeOfSHA,"000001"];
					securityStaticInfo = Custom.Data.SED.StaticInfoList["000001"];
					break;
				case Const.ExchangeOfSZA:
					minuteData = Custom.Data.SED.MinuteDataList[Const.ExchangeOfSZA,"399001"];
					securityStaticInfo = Custom.Data.SED.StaticInfoList["399001"];
					break;
			}
			int nHigh =0,nLow = 0;
			minuteData.GetHLPriceIndex(xyStatus.Begin,xyStatus.End,out nHigh,out nLow);
			float fDataH = minuteData[nHigh].LastPx;
			float fDataL = minuteData[nLow].LastPx;
			
			float basePrice = 0;
			// When TradeDate is 0 the base is the previous close; otherwise it is the midpoint of
			// the visible high and low.
			basePrice = TradeDate == 0 ? securityStaticInfo.PrevClosePx : (fDataH + fDataL) / 2;

			float fDiffL = Math.Abs(fDataH - basePrice);
			float fDiffR = Math.Abs(fDataL - basePrice);
			
			// Example: high 105, low 95 and base 100 give gaps of 5 and 5, so nMax is 10, Y_Bounds
			// 10.1 and Y_OffSet 5.05 - 100 = -94.95.
			float nMax = fDiffL > fDiffR ? fDiffL * 2 : fDiffR * 2;
			xyFrame.X_Bounds = xyStatus.Amount;
			xyFrame.Y_Bounds = nMax * 1.01f;
			xyFrame.X_OffSet = 0;
			xyFrame.Y_OffSet = xyFrame.Y_Bounds / 2 - basePrice;
			Coordinate.Draw(g,xyFrame,xyStatus);
			Drawer.DrawIdenticalDiagram<FlexLine>(g,minuteData.GetLastPxItems(),xyFrame,xyStatus,Custom.Style.EqualColor); 
		}
	}
}
