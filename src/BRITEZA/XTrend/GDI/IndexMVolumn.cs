/*
 * Draws intraday volume bars for one exchange's fixed index code. The vertical range is scaled to
 * the largest visible volume, then the grid and the bars are drawn.
 */
using System.Drawing;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
	public class IndexMVolumn : MDiagram<CoordinateMVolumn>
	{
		protected override void OnDraw(Graphics g,XYFrame xyFrame,XYStatus xyStatus)
		{
			MinuteData minuteData = new MinuteData();
			switch(Custom.Data.SecurityExchange)
			{
				case Const.ExchangeOfSHA:
					minuteData = Custom.Data.SED.MinuteDataList[Const.ExchangeOfSHA,"000001"];
					break;
				case Const.ExchangeOfSZA:
					minuteData = Custom.Data.SED.MinuteDataList[Const.ExchangeOfSZA,"399001"];
					break;
			}
			int nVolumn =0,nAmount = 0;
			minuteData.GetHVolumnAmountIndex(xyStatus.Begin,xyStatus.End,out nVolumn,out nAmount);
			xyFrame.X_Bounds = xyStatus.Amount;
			// The 5% headroom keeps the tallest bar below the top, and with Y_OffSet 0 the bars
			// rise from zero; a peak of 2000 gives Y_Bounds 2100.
			xyFrame.Y_Bounds = minuteData[nVolumn].Volume * 1.05f;
			xyFrame.X_OffSet = 0;
			xyFrame.Y_OffSet = 0; 
			Coordinate.Draw(g,xyFrame,xyStatus);

			Drawer.DrawIdenticalDiagram<Lines>(g,minuteData.GetVolumnItems(),xyFrame,xyStatus,Custom.Style.VolumnColor);
		}
	}
}
