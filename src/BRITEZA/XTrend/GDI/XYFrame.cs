/*
 * Maps between data coordinates and pixel positions inside a rectangle: X_Bounds slots span the
 * width and Y_Bounds units span the height, each shifted by an offset. GetX and GetY go from data
 * to pixels, GetIndex and GetData go back, and the spacing methods fall back to the full size when
 * a count is zero.
 */
namespace BRITEZA.XTrend.GDI
{
	using System;
	using System.Drawing;

	public delegate float GetY(float data);

	public class XYFrame : JObject
	{
		public XYFrame()
		{
		}

		#region 数据结构

		private int x_bounds;
		private float y_bounds;

		private int x_offset;
		private float y_offset;

		#endregion
		
		public void Init(XYFrame xyFrame)
		{
			this.SetBounds(xyFrame.Bounds);
			this.X_Bounds = xyFrame.X_Bounds;
			this.Y_Bounds = xyFrame.Y_Bounds;
			this.X_OffSet = xyFrame.X_OffSet;
			this.Y_OffSet = xyFrame.Y_OffSet;
		}

		#region bounds

		private RectangleF bounds = RectangleF.Empty;

		public RectangleF Bounds
		{
			get { return bounds; }
		}

		public void SetBounds(RectangleF bounds)
		{
			this.SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height);
		}

		public void SetBounds(float x, float y, float w, float h)
		{
			bounds.X = x;
			bounds.Y = y;
			bounds.Width = w;
			bounds.Height = h;
		}
		#endregion

		public int X_Bounds
		{
			get { return x_bounds; }
			set { x_bounds = value; }
		}
		public float Y_Bounds
		{
			get { return y_bounds; }
			set { y_bounds = value; }
		}

		public int X_OffSet
		{
			get { return x_offset; }
			set { x_offset = value; }
		}
		public float Y_OffSet
		{
			get { return y_offset; }
			set { y_offset = value; }
		}

		public float Y_Max
		{
			get
			{
				float temp = y_bounds - y_offset;
				return (temp == Single.MaxValue || temp == Single.MinValue) ? 0 : temp;
			}
		}
		public float Y_Min
		{
			get
			{
				float temp = -y_offset;
				return (temp == Single.MaxValue || temp == Single.MinValue) ? 0 : temp;
			}
		}

		public float GetX(int i)
		{
			// Slot center: bounds X 0, width 100, X_Bounds 10 and offset 0 put i 2 at 25 and i 10
			// at 105, which becomes -1.
			float x = (i + x_offset + 0.5f) * GetSpaceX() + bounds.X;
			
			x = x > bounds.Right ? -1f : x;
			x = x < bounds.X ? -1f : x;
			
			return x;
		}
		public float GetY(float data)
		{
			// The top edge holds Y_Bounds - Y_OffSet and the bottom holds -Y_OffSet; with Y_Bounds
			// 10, offset 0, height 200 and Y 0, data 0 maps to 200 and data 10 maps to 0.
			return (y_bounds - data - y_offset) * GetSpaceY() + bounds.Y;
		}

		public float GetZeroY()
		{
			// Clamped so a zero baseline stays inside the frame even when zero is out of range.
			float thisy = GetY(0);

			if (thisy > bounds.Bottom)
			{
				thisy = bounds.Bottom;
			}

			if (thisy < bounds.Y)
			{
				thisy = bounds.Y;
			}

			return thisy;
		}

		public float GetSpaceX()
		{
			return x_bounds == 0 ? bounds.Width : bounds.Width / x_bounds;
		}

		public float GetSpaceY()
		{
			return y_bounds == 0 ? bounds.Height : bounds.Height / y_bounds;
		}

		public int GetIndex(float x)
		{
			if (bounds.Width > 0)
			{
				// Inverse of GetX, with the cast truncating so points within a slot map to that
				// slot's index.
				return (int)((x - bounds.X) / GetSpaceX() - x_offset);
			}
			else
				return -1;
		}

		public float GetData(float y)
		{
			if (bounds.Height > 0)
			{
				return y_bounds - (y - bounds.Y) / GetSpaceY() - y_offset;
			}
			else
				return -1f;
		}

		public int GetRealXPos(int x)
		{
			if (bounds.Width > 0)
			{
				return Convert.ToInt32((x + x_offset) * GetSpaceX() + bounds.X);
			}
			else
				return 0;
		}

		public bool Contains(float data)
		{
			return data >= -y_offset && data <= (y_bounds - y_offset);
		}
	}
}
