/*
 * Marks entries of a float series equal to -1 with small bars, drawn through a one-style XYDiagram
 * whose per-element event adds each bar's rectangle to path 0.
 */
namespace BRITEZA.XTrend.GDI
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	public delegate GraphicsPath ChoosedGraphicsPath(int iPath);

	public sealed class MiddleBars : JObject
	{
		public MiddleBars()
		{
			xyDiagram.InitXYElement += this.InitXYElement;
		}

		private XYDiagram<float> xyDiagram = new XYDiagram<float>();

		public void Draw(Graphics g, IList<float> datas, XYFrame xyFrame, XYStatus xyStatus, Color color, DrawMode drawMode = DrawMode.Fill)
		{
			// Width is the slot width capped at 4, set before xyDiagram.Draw because the handler
			// reads it during that draw.
			w = xyFrame.GetSpaceX();
			if (w > 4)
			{
				w = 4;
			}
			
			xyDiagram.Draw(g, datas, xyFrame, xyStatus, new DiagramStyle(color, drawMode));
		}

		private float w;
		private void InitXYElement(object sender, XYElementEventArgs<float> e)
		{
			if (e.Datas[e.Index] == -1)
			{
				GraphicsPath path = e.ChoosedGraphicsPath(0);

				// Centered on x and spanning 35% to 60% of the frame height; for bounds Y 0 and
				// height 100 that is 35 to 60.
				path.AddRectangle(new RectangleF(e.X - w / 2, e.Bounds.Y + e.Bounds.Height * 0.35f, w, e.Bounds.Height / 4));
			}
		}

		public bool Contains(float x, float y)
		{
			return xyDiagram.Contains(x, y);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				xyDiagram.Dispose();
			}
		}
	}
}
