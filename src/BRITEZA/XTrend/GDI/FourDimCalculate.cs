/*
 * Builds a letter-per-period price profile from bar data, marking every price row a period covers
 * with that period's letter at a pixel position inside a drawing rectangle. A period is one bar or
 * a group of kNumber bars. Init stores the inputs and then runs InitSignFlag, CalculateSigns and
 * ConvertFourDimData in that order; all three share signArray. After marking, each row is packed
 * to the left so the letters stack, and the result is copied into four panels exposed by Signs.
 * The other types are the bar record, the grid cell and the panel.
 */
using System;
using System.Drawing;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.GDI
{
	using static BRITEZA.XTrend.Common.Custom;
	public class FourDimCalculate
	{
		private RectangleF dataBounds;
		private float offsetX;
		private float offsetY;
		/// <summary>
		/// Grid of cells indexed [column, price row], with signNum columns (after clamping) and row
		/// rows.
		/// </summary>
		private FourDimSign[,] signArray;
		private int row;
		/// <summary>
		/// Price height of one row: a price maps to row ceil((price - MinPrice) / offsetPrice).
		/// </summary>
		private float offsetPrice;
		private int signNum;
		private int kNumber;
		private int startKLinePos;
		private int endKLinePos;
		private SiDuKLineData siDuData;

		/// <summary>
		/// The four panels, sized by InitSignFlag and filled by ConvertFourDimData.
		/// </summary>
		private FourDimSignFlag[] signs = new FourDimSignFlag[4];
		public FourDimSignFlag[] Signs
		{
			get
			{
				return signs;
			}
		}

		/// <summary>
		/// The step order matters: CalculateSigns writes into cells that InitSignFlag creates, and
		/// ConvertFourDimData reads the packed grid. Panel titles come from row 0 before packing,
		/// so they show the unshifted letters.
		/// </summary>
		public void Init(int signNum, int startKLinePos, int endKLinePos, int kNumber, int row, float offsetPrice, SiDuKLineData siDuData, RectangleF dataBounds,float offsetX, float offsetY)
		{
			this.signNum = signNum;
			this.kNumber = kNumber;
			this.startKLinePos = startKLinePos;
			this.endKLinePos = endKLinePos;
			this.row = row;
			this.siDuData = siDuData;
			this.dataBounds = dataBounds;
			this.offsetX = offsetX;
			this.offsetY = offsetY;
			this.offsetPrice = offsetPrice;
			
			InitSignFlag();
			CalculateSigns();
			ConvertFourDimData();
		}

		private void InitSignFlag()
		{
			// 0xfe minus 0x20 is 222, the cap on the number of columns.
			int signCharLength = (int)'\u00fe' - (int)' ';
			if(this.signNum > signCharLength)
			{
				this.signNum = signCharLength;
				// startKLinePos is reset only when signNum was clamped.
				if(this.startKLinePos < 0)
				{
					this.startKLinePos = 0;
				}

				if(this.signNum < 0)
				{
					return;
				}
			}
			
			for(int i = 0;i < 4;i++)
			{
				signs[i] = new FourDimSignFlag();
			}
			signs[0].Signs = new FourDimSign[this.signNum,this.row];
			signs[0].StartPos = 0;
			signs[0].EndPos = this.signNum - 1;
			
			// Panel ranges: below 4 columns every panel spans them all. From 4 to 7, panel i spans
			// the first i columns. With signNum 10, EndPos is 10 / 4 * i = 2, 4, 6, so panels 1 to
			// 3 span columns 0..2, 0..4 and 0..6 in arrays 3, 5 and 7 wide.
			if(this.signNum < 4)
			{
				for(int i = 1;i < 4;i++)
				{
					signs[i].Signs = new FourDimSign[this.signNum,this.row];
					signs[i].StartPos = 0;
					signs[i].EndPos = this.signNum - 1;
				}
			}
			else if(this.signNum < 8)
			{
				for(int i = 1;i < 4;i++)
				{
					signs[i].Signs = new FourDimSign[i,this.row];
					signs[i].StartPos = 0;
					signs[i].EndPos = i - 1;
				}
			}
			else
			{
				for(int i = 1;i < 4;i++)
				{
					signs[i].StartPos = 0;
					signs[i].EndPos = this.signNum / 4 * i;
					signs[i].Signs = new FourDimSign[signs[i].EndPos - signs[i].StartPos + 1,this.row];
				}
			}

			this.signArray = new FourDimSign[this.signNum,this.row];

			for(int sx = 0;sx < this.signNum;sx++)
			{
				// Columns are lettered from 'A'; past 0xfe the code wraps, so sx 200 gives 265,
				// which becomes 265 - 254 + 32 = 43.
				int xp = 'A' + sx;
				if(xp > (int)'\u00fe')
				{
					xp = xp - (int)'\u00fe' + (int)' ';
				}
				for(int i = 0;i < this.row;i++)
				{
					this.signArray[sx,i] = new FourDimSign();
					this.signArray[sx,i].SignChar = (char)xp;
					this.signArray[sx,i].IsSigned = false;
					// -1 means no position until CalculateSigns places the cell.
					this.signArray[sx,i].XPos = -1;
					this.signArray[sx,i].YPos = -1;
				}
			}

			for(int i = 0;i < this.signs.Length;i++)
			{
				this.signs[i].TitleStr = string.Format("{0}{1}{2}",this.signArray[this.signs[i].StartPos,0].SignChar,"-",this.signArray[this.signs[i].EndPos,0].SignChar);
				this.signs[i].StartChar = this.signArray[this.signs[i].StartPos,0].SignChar;
				this.signs[i].EndChar = this.signArray[this.signs[i].EndPos,0].SignChar;
			}
		}

		private void CalculateSigns()
		{
			// Null bars raise errorItem so they take no column: with a null bar at startKLinePos +
			// 1, the bar at startKLinePos + 2 lands in column 1.
			int errorItem = 0;
			// Previous close; it starts at 0, so a first bar with a positive close counts as
			// rising.
			float lastP = 0;
			if(this.kNumber == 1)
			{
				for(int i = this.startKLinePos;i < this.endKLinePos;i++)
				{
					int lowP = 0;
					int highP = 0;
					int openP = 0;
					int closeP = 0;
					SiDuKLineDataItem item = this.siDuData[i];
					if(item != null)
					{
						// Example: MinPrice 10 and offsetPrice 0.5 give LowPx 11.2 the value 2.4,
						// rounded up to row 3. HighPx 12 gives row 4, and the loop below marks
						// only row 3 because the high row is exclusive.
						openP = (int)Math.Ceiling((item.OpenPx - this.siDuData.MinPrice) / this.offsetPrice);
						closeP = (int)Math.Ceiling((item.ClosePx - this.siDuData.MinPrice) / this.offsetPrice);
						lowP= (int)Math.Ceiling((item.LowPx - this.siDuData.MinPrice) / this.offsetPrice);
						highP = (int)Math.Ceiling((item.HighPx - this.siDuData.MinPrice) / this.offsetPrice);

						int x = i - this.startKLinePos - errorItem;
						if(x < this.signNum)
						{
							for(int j = lowP;j < highP && j < this.row;j++)
							{
								this.signArray[x,j].IsSigned = true;
								this.signArray[x,j].XPos = (int)Math.Ceiling(this.dataBounds.X + this.offsetX * x);
								// Y is the vertical centre of row j, counted upward from the
								// bottom of the bounds.
								this.signArray[x,j].YPos = (int)Math.Ceiling(this.dataBounds.Bottom - offsetY * j - this.offsetY / 2);
								// Colour precedence is rising, falling or equal against the
								// previous close, then the close row, then the open row. White
								// overrides every cell of the bar when open and close share a row.
								if(item.ClosePx > lastP)
								{
									this.signArray[x,j].CharColor = Color.AliceBlue;
								}
								else if(item.ClosePx < lastP)
								{
									this.signArray[x,j].CharColor = Color.IndianRed;
								}
								else
								{
									this.signArray[x,j].CharColor = Color.Ivory;
								}
								if(j == closeP)
								{
									this.signArray[x,j].CharColor = Color.Khaki;
								}
								if(j == openP)
								{
									this.signArray[x,j].CharColor = Color.Lavender;
								}
								if(closeP == openP)
								{
									this.signArray[x,j].CharColor = Color.White;
								}
							}
							// Updated only for bars that received a column.
							lastP = item.ClosePx;

						}
					}
					else
					{
						errorItem++;
					}
				}
			}
			else if(this.kNumber > 1)
			{
				// Column index for grouped periods. It starts at -1 and advances once kNumber
				// non-null items have been gathered, or once the data ends part-way into a group.
				int sign = -1;
				for(int i = this.startKLinePos;i < this.endKLinePos;)
				{
					// kN counts the non-null bars still needed for this group; null bars advance i
					// without lowering it.
					int kN = this.kNumber;
					
					int lowP = 0;
					int highP = 0;
					int lowPx = 0;
					int highPx = 0;

					while(kN > 0)
					{
						SiDuKLineDataItem item = this.siDuData[i];
						if(item != null)
						{
							lowP = (int)Math.Ceiling((item.LowPx - siDuData.MinPrice) / this.offsetPrice);
							highP = (int)Math.Ceiling((item.HighPx - siDuData.MinPrice) / this.offsetPrice);

							// The group's first non-null bar seeds the range, which later bars
							// widen.
							if(kN == this.kNumber)
							{
								lowPx = lowP;
								highPx = highP;
							}
							if(lowP < lowPx)
							{
								lowPx = lowP;
							}
							if(highP > highPx)
							{
								highPx = highP;
							}
							kN--;
							i++;
						}
						else
						{
							i++;
						}
						if(kN == 0)
						{
							sign++;
						}

						if(i == this.endKLinePos)
						{
							// A partial group at the end gets its own column. If a group ends
							// without any non-null bar, sign does not move and lowPx equals highPx
							// (both 0), so nothing is marked.
							if(kN > 0 && kN < this.kNumber)
							{
								sign++;
							}
							break;
						}
					}

					for(int j = lowPx;j < highPx;j++)
					{
						// Stops at the top row or at a column outside the grid, including sign -1
						// before the first full group.
						if(j > this.signArray.GetUpperBound(1) || sign < 0 || sign >= this.signNum)
						{
							break;
						}
						this.signArray[sign,j].IsSigned = true;
						this.signArray[sign,j].XPos = (int)Math.Ceiling(this.dataBounds.X + this.offsetX * sign);
						this.signArray[sign,j].YPos = (int)Math.Ceiling(this.dataBounds.Bottom - offsetY * j - this.offsetY / 2);
						this.signArray[sign,j].CharColor = Style.FlagColor;
					}
				}
			}

			// Packs each row to the left: marks in columns 1 and 4 move to columns 0 and 1,
			// keeping letter, Y and colour, with X recomputed. Copying in ascending order works
			// because each source lpSv[j] is at or right of j, so it is read before anything
			// overwrites it.
			for(int i = 0;i < this.row;i++)
			{
				int signV = 0;
				int[] lpSv = new int[this.signNum];
				for(int j = 0;j < this.signNum;j++)
				{
					// Only markers at or right of the data bounds' left edge and strictly below
					// its top edge are kept.
					if(this.signArray[j,i].IsSigned && this.signArray[j,i].XPos >= this.dataBounds.X && this.signArray[j,i].YPos > this.dataBounds.Y)
					{
						lpSv[signV] = j;
						signV++;
					}
				}
				if(signV == 0)
				{
					continue;
				}
				for(int j = 0;j < signV;j++)
				{
					this.signArray[j,i].SignChar = this.signArray[lpSv[j],i].SignChar;
					this.signArray[j,i].IsSigned = true;
					this.signArray[j,i].XPos = (int)Math.Ceiling(this.dataBounds.X + this.offsetX * j);
					this.signArray[j,i].YPos = this.signArray[lpSv[j],i].YPos;
					this.signArray[j,i].CharColor = this.signArray[lpSv[j],i].CharColor;
				}

				// Columns past the packed count are only unflagged; their other fields keep old
				// values.
				for(int j = signV;j < this.signNum;j++)
				{
					this.signArray[j,i].IsSigned = false;
				}
			}
		}

		/// <summary>
		/// Copies the packed grid into each panel and shifts each panel right by the summed widths
		/// of the panels before it.
		/// </summary>
		private void ConvertFourDimData()
		{
			float lastTitleWidth = 0;
			for(int index = 0;index < this.signs.Length;index++)
			{
				if(index != 0)
				{
					// Each earlier panel adds its letter count plus one gap column: letters 'A' to
					// 'J' give 74 - 65 + 2 = 11, so 11 * offsetX.
					lastTitleWidth += (signs[index - 1].EndChar - signs[index - 1].StartChar + 2) * this.offsetX;
				}
				for(int aX = signs[index].StartPos;aX <= signs[index].EndPos;aX++)
				{
					for(int aY = signs[index].Signs.GetLowerBound(1);aY <= signs[index].Signs.GetUpperBound(1);aY++)
					{
						char c = this.signArray[aX,aY].SignChar;
						// After packing, a column can hold a letter from a later period, so a
						// panel keeps only letters in its own range; skipped cells keep default
						// values.
						if(c < signs[index].StartChar || c > signs[index].EndChar)
						{
							continue;
						}
						// FourDimSign is a struct, so this assignment copies the cell and the XPos
						// shift leaves signArray unchanged.
						signs[index].Signs[aX,aY] = this.signArray[aX,aY];
						signs[index].Signs[aX,aY].XPos += (int)lastTitleWidth;
					}
				}
			}
		}
	}

	/// <summary>
	/// One price bar. FourDimCalculate reads only its four prices.
	/// </summary>
	public class SiDuKLineDataItem
	{
		private float highPx;
		private float lowPx;
		private float openPx; 
		private float closePx;
		private int tradeDate;
		private DateTime tradeTime;
      
		public   float   HighPx
		{
			get{return   highPx;} 
			set{highPx   =   value;} 
		}

		public   float   LowPx
		{
			get{return   lowPx;} 
			set{lowPx   =   value;} 
		}

		public   float   OpenPx
		{
			get{return   openPx;} 
			set{openPx   =   value;} 
		}

		public   float   ClosePx
		{
			get{return   closePx;} 
			set{closePx   =   value;} 
		}
      
		public   int   TradeData
		{
			get{return   tradeDate;} 
			set{tradeDate   =   value;} 
		}

		public   DateTime   TradeTime
		{
			get{return   tradeTime;} 
			set{tradeTime   =   value;} 
		}
	}

	/// <summary>
	/// One grid cell: a letter, whether it is drawn, its pixel position and its colour. It is a
	/// value type, so assigning a cell copies it.
	/// </summary>
	public struct FourDimSign
	{
		private char signChar;
		private bool isSigned;
		private int xPos;
		private int yPos;
		private Color charColor;

		public char SignChar
		{
			get
			{
				return this.signChar;
			}
			set
			{
				this.signChar = value;
			}
		}

		public bool IsSigned
		{
			get
			{
				return this.isSigned;
			}
			set
			{
				this.isSigned = value;
			}
		}

		public int XPos
		{
			get
			{
				return this.xPos;
			}
			set
			{
				this.xPos = value;
			}
		}

		public int YPos
		{
			get
			{
				return this.yPos;
			}
			set
			{
				this.yPos = value;
			}
		}

		public Color CharColor
		{
			get
			{
				return this.charColor;
			}
			set
			{
				this.charColor = value;
			}
		}
	}

	/// <summary>
	/// One panel: its cell array, the column range StartPos to EndPos, the letter codes bounding it
	/// and its title.
	/// </summary>
	public class FourDimSignFlag
	{
		private FourDimSign[,] signs;
		private int startPos;
		private int endPos;
		private int startChar;
		private int endChar;
		private int titleX;
		private string titleStr;

		public FourDimSign[,] Signs
		{
			get
			{
				return this.signs;
			}
			set
			{
				this.signs = value;
			}
		}

		public int StartPos
		{
			get
			{
				return this.startPos;
			}
			set
			{
				this.startPos = value;
			}
		}

		public int EndPos
		{
			get
			{
				return this.endPos;
			}
			set
			{
				this.endPos = value;
			}
		}

		public int StartChar
		{
			get
			{
				return this.startChar;
			}
			set
			{
				this.startChar = value;
			}
		}

		public int EndChar
		{
			get
			{
				return this.endChar;
			}
			set
			{
				this.endChar = value;
			}
		}

		public int TitleX
		{
			get
			{
				return this.titleX;
			}
			set
			{
				this.titleX = value;
			}
		}

		public string TitleStr
		{
			get
			{
				return this.titleStr;
			}
			set
			{
				this.titleStr = value;
			}
		}
	}
}
