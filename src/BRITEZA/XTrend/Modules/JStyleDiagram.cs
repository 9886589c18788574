/*
 * Paints a fixed sample of a chart and a quote table so the user can preview every color and font
 * held in a JStyle. OnDraw reads only the Style property, drawing each element at hard-coded pixel
 * positions in the order shown, so later items cover earlier ones.
 */
using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules {
	public class JStyleDiagram : BRITEZA.XTrend.GDI.JBoundsDiagram {
		/// <summary>
		/// Starts with a default JStyle, so drawing works before any style is assigned.
		/// </summary>
		private JStyle style = new BRITEZA.XTrend.Common.JStyle();

		public JStyle Style {
			get { return style; }
			// Replacing the style takes effect only on the next OnDraw call.
			set { style = value; }
		}

		protected override void OnDraw(Graphics g, RectangleF bounds) {
			g.DrawString("标题", style.TitleFont, new SolidBrush(style.TitleColor), new PointF(1, 1));
			g.DrawString("行情报价表股票代码和名称", style.TitleFont, new SolidBrush(style.TitleColor), new PointF(70, 1));

			// Two lines form the axes: the vertical one from y 30 to 120, and the horizontal one
			// from x 5 to 120 at y 120.
			g.DrawLine(new Pen(style.ForeColor, 1), new Point(5, 30), new Point(5, 120));
			g.DrawLine(new Pen(style.ForeColor, 1), new Point(5, 120), new Point(120, 120));
			g.DrawString("坐标", style.DefaultFont, new SolidBrush(style.ForeColor), new PointF(5, 122));


			// The band is drawn before its label so the text sits on top. A 10-pixel pen on a
			// 10-high rectangle spreads 5 pixels each side, filling y 30 to 50.
			g.DrawRectangle(new Pen(new SolidBrush(style.HotColor), 10), 12, 35, 80, 10);
			g.DrawString("高亮背景色", style.ReportFont, new SolidBrush(style.TagColor), new PointF(10, 30));
			g.DrawString("阴线", style.DefaultFont, new SolidBrush(style.KDownColor), new PointF(20, 55));
			g.DrawLine(new Pen(style.KDownColor, 1), new Point(25, 70), new Point(25, 115));
			g.DrawLine(new Pen(style.KDownColor, 1), new Point(40, 70), new Point(40, 115));
			// The 5-pixel pen on a 5-wide outline fills x 20 to 30, which draws down candles as
			// solid bodies over their wick lines.
			g.DrawRectangle(new Pen(new SolidBrush(style.KDownColor), 5), 22.5f, 80, 5, 25);
			g.DrawRectangle(new Pen(new SolidBrush(style.KDownColor), 5), 37.5f, 80, 5, 25);


			g.DrawString("阳线", style.DefaultFont, new SolidBrush(style.UpColor), new PointF(60, 55));
			// The wicks stop at y 77.5 and resume at y 107.5, the top and bottom of the 30-high
			// body, so up candles stay hollow.
			g.DrawLine(new Pen(style.UpColor, 1), new Point(65, 70), new PointF(65, 77.5f));
			g.DrawLine(new Pen(style.UpColor, 1), new PointF(65, 107.5f), new Point(65, 115));
			g.DrawLine(new Pen(style.UpColor, 1), new Point(80, 70), new PointF(80, 77.5f));
			g.DrawLine(new Pen(style.UpColor, 1), new PointF(80, 107.5f), new Point(80, 115));
			g.DrawRectangle(new Pen(new SolidBrush(style.UpColor), 1), 60, 77.5f, 10, 30);
			g.DrawRectangle(new Pen(new SolidBrush(style.UpColor), 1), 75, 77.5f, 10, 30);


			g.DrawString("平线", style.DefaultFont, new SolidBrush(style.EqualColor), new PointF(95, 55));
			// Flat candles are drawn as bare wicks with no body.
			g.DrawLine(new Pen(style.EqualColor, 1), new Point(102, 70), new Point(102, 115));
			g.DrawLine(new Pen(style.EqualColor, 1), new Point(112, 70), new Point(112, 115));



			g.DrawString("08/01/01 10:45", style.DefaultFont, new SolidBrush(style.TagColor), new PointF(35, 122));
			g.DrawString("标签文字", style.DefaultFont, new SolidBrush(style.TagColor), new PointF(95, 35));

			g.DrawString("名称          现价         总量         其他", style.ReportFont, new SolidBrush(style.TagColor), new PointF(40, 150));
			// Rows are 45 pixels apart, at y 190, 235 and 280.
			g.DrawString("1", style.ReportFont, new SolidBrush(style.EqualColor), new PointF(10, 190));
			g.DrawString("2", style.ReportFont, new SolidBrush(style.EqualColor), new PointF(10, 235));
			g.DrawString("3", style.ReportFont, new SolidBrush(style.EqualColor), new PointF(10, 280));

			g.DrawString("证券一", style.TitleFont, new SolidBrush(style.TitleColor), new PointF(30, 190));
			g.DrawString("证券二", style.TitleFont, new SolidBrush(style.TitleColor), new PointF(30, 235));
			g.DrawString("证券三", style.TitleFont, new SolidBrush(style.TitleColor), new PointF(30, 280));

			// Each price takes the down, equal or up color to preview all three. The
			// four-character "6.07" starts 7 pixels further right than the others.
			g.DrawString("19.83", style.ReportFont, new SolidBrush(style.DownColor), new PointF(110, 190));
			g.DrawString("6.07", style.ReportFont, new SolidBrush(style.EqualColor), new PointF(117, 235));
			g.DrawString("10.45", style.ReportFont, new SolidBrush(style.UpColor), new PointF(110, 280));

			g.DrawString("19840", style.ReportFont, new SolidBrush(style.VolumnColor), new PointF(180, 190));
			g.DrawString("10124", style.ReportFont, new SolidBrush(style.VolumnColor), new PointF(180, 235));
			g.DrawString("11204", style.ReportFont, new SolidBrush(style.VolumnColor), new PointF(180, 280));

			g.DrawString("1.06", style.ReportFont, new SolidBrush(style.TagColor), new PointF(250, 190));
			g.DrawString("2.08", style.ReportFont, new SolidBrush(style.TagColor), new PointF(250, 235));
			g.DrawString("8.91", style.ReportFont, new SolidBrush(style.TagColor), new PointF(250, 280));


			//成交量
			g.DrawString("成交量", style.DefaultFont, new SolidBrush(style.VolumnColor), new PointF(160, 35));
			g.DrawLine(new Pen(style.VolumnColor, 1), new Point(200, 40), new Point(280, 40));

			//其他线定义
			g.DrawString("其他线", style.DefaultFont, new SolidBrush(style.OtherColor), new PointF(160, 55));
			g.DrawLine(new Pen(style.OtherColor, 1), new Point(200, 60), new Point(280, 60));


			//阴影定义
			g.DrawRectangle(new Pen(new SolidBrush(style.ShadowColor), 8), 164.5f, 76, 112, 8);
			g.DrawString("阴  影", style.DefaultFont, new SolidBrush(style.TagColor), new PointF(160, 75));


			//标记色块
			g.DrawString("标  记▼▲◆◇▽★☆", style.DefaultFont, new SolidBrush(style.FlagColor), new PointF(160, 95));
			g.DrawString("      ●◎○◤◣◢◥", style.DefaultFont, new SolidBrush(style.FlagColor), new PointF(160, 115));
			// This line is the only use of InfoFont.
			g.DrawString("资料和咨询文本F10", style.InfoFont, new SolidBrush(style.TitleColor), new PointF(100, 320));
		}
	}
}
