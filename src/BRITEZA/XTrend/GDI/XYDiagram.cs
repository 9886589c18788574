/*
 * Renders a data series as GDI+ paths: each draw builds one GraphicsPath per DiagramStyle, raises
 * InitXYElement for every visible index so subscribers add shapes to those paths, then fills or
 * strokes each path with its style. The paths are kept until the next draw, so Contains hit-tests
 * against the last rendered shapes and Dispose releases them.
 */
namespace BRITEZA.XTrend.GDI
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// How each path built during a draw is rendered. The stroked modes (DrawBorder, CWBar,
	/// COPYPEN, CopyPen, DotMode, Normal, Line, DrawEdge) draw the outline with the pen; the filled
	/// modes (Fill, XOR, XorPen, FillMode, Bar, WHITE, SaveOneItem) paint the inside;
	/// Transparent and blend paint the inside half see-through.
	/// </summary>
	public enum DrawMode
	{
		Fill = 0,
		DrawBorder = 1,
		CWBar = 2,
		COPYPEN = 3,
		CopyPen = COPYPEN,
		XOR = 4,
		XorPen = 5,
		WHITE = 6,
		DotMode = 7,
		FillMode = 8,
		Normal = 9,
		Line = 10,
		Bar = 11,
		DrawEdge = 12,
		SaveOneItem = 13,
		Transparent = 14,
		blend = 15,
	}

	public class XYDiagram<T> : DiagramBase
	{
		public event EventHandler<XYElementEventArgs<T>> InitXYElement;

		/// <summary>
		/// Any exception from the draw is caught and discarded, so a failure leaves whatever was
		/// already drawn.
		/// </summary>
		public void Draw(Graphics g, IList<T> datas, XYFrame xyFrame, XYStatus xyStatus, params DiagramStyle[] diagramStyles)
		{
			try
			{
				this.OnDraw(g, datas, xyFrame, xyStatus, diagramStyles);
			}
			catch
			{
			}
		}

		protected virtual void OnDraw(Graphics g, IList<T> datas, XYFrame xyFrame, XYStatus xyStatus, params DiagramStyle[] diagramStyles)
		{
			// Path i pairs with diagramStyles[i] in the render loop below, so both lists must have
			// the same count.
			graphicsPaths.Clear();

			foreach (DiagramStyle each in diagramStyles)
			{
				graphicsPaths.Add(new GraphicsPath());
			}

			float zeroY = xyFrame.GetZeroY();

			ChoosedGraphicsPath GetPath = null;

			// Walks the window Begin..End, stopping early when the series is shorter than End.
			for (int i = xyStatus.Begin; i <= xyStatus.End && i < datas.Count; ++i)
			{
				// X comes from the index relative to Begin; GetX returns -1 for slots outside the
				// frame, which the range test rejects when the frame's left edge is above -1.
				float x = xyFrame.GetX(i - xyStatus.Begin);
                float spaceX = xyFrame.GetSpaceX();
				// thisX is the previous slot's x position.
				float thisX = x - spaceX;
				if (x >= xyFrame.Bounds.X && x <= xyFrame.Bounds.Right)
				{
					if (this.InitXYElement != null)
					{
						if (GetPath == null)
						{ GetPath = delegate(int iPath)
                        {
                            if (iPath >= 0 && iPath < this.graphicsPaths.Count)
                            {
                                return this.graphicsPaths[iPath];
                            }
                            else
                            {
                                return null;
                            }
                        }; }

						XYElementEventArgs<T> args = new XYElementEventArgs<T>(datas, i, x, thisX, xyFrame.GetY, zeroY, xyFrame.Bounds, GetPath);
						this.InitXYElement(this, args);
					}
				}
			}

			for (int i = 0; i < graphicsPaths.Count; ++i)
			{
				try
				{
					GraphicsPath path = graphicsPaths[i];
					path.FillMode = FillMode.Winding;

					// The shared Device.Pen is recolored for each path, so after a draw it holds
					// the last style's color.
					Device.Pen.Color = diagramStyles[i].Color;

					switch (diagramStyles[i].DrawMode)
					{
						case DrawMode.DrawBorder:
							g.DrawPath(Device.Pen, path);
							break;
						case DrawMode.Fill:
						case DrawMode.XOR:
						case DrawMode.XorPen:
						case DrawMode.FillMode:
						case DrawMode.Bar:
						case DrawMode.WHITE:
						case DrawMode.SaveOneItem:
							g.FillPath(Device.Pen.Brush, path);
							break;
						// Alpha 128 makes the fill about half transparent.
						case DrawMode.Transparent:
						case DrawMode.blend:
							using (Brush brush = new SolidBrush(Color.FromArgb(128, diagramStyles[i].Color)))
							{
								g.FillPath(brush, path);
							}
							break;
						default:
							g.DrawPath(Device.Pen, path);
							break;
					}
				}
				catch
				{
				}
			}
		}

		public bool Contains(float x, float y)
		{
			foreach (GraphicsPath each in graphicsPaths)
			{
				if (each.IsVisible(x, y))
				{
					return true;
				}
			}

			return false;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				foreach (GraphicsPath each in graphicsPaths)
				{
					each.Dispose();
				}
			}
		}

		#region private

		private IList<GraphicsPath> graphicsPaths = new List<GraphicsPath>();

		#endregion
	}
}
