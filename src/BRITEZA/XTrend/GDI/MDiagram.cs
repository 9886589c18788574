/*
 * Provides the shared base for minute charts: it holds the trade date, builds indicator data for
 * minute guides, draws each indicator as lines or bars, and writes a value header. InitGuideData
 * must run before DrawGuide, because DrawGuide and OnDrawActiveObjects do nothing while guideData
 * is null. Just before some lines are drawn, ChooseBeginIndex overwrites the leading entries of
 * that line's series with float.MinValue. The header later shows those entries as '-'.
 */
using System;
using System.Drawing;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
	public abstract class MDiagram<T> : JStyleXYDiagram<T> where T : CoordinateM,new() 
	{
		/// <summary>
		/// Subclasses read this (IndexMM uses the previous close when it is 0), and it is passed to
		/// CurrentMinuteData when guide data is built.
		/// </summary>
		private int tradeDate = 0;
		private RectangleF headerBounds = new RectangleF();
		private GuideData guideData = null;
		public GuideData MGuideData
		{
			get {return guideData;}
		}
		public int TradeDate
		{
			get {return tradeDate;}
			set {tradeDate = value;}
		}
		protected MDiagram() : base()
		{
		}
		/// <summary>
		/// Hides the base Draw with new and only forwards to it, so a call through either type
		/// reaches the same drawing.
		/// </summary>
		public new void Draw(Graphics g,XYFrame xyFrame,XYStatus xyStatus)
		{
			base.Draw(g,xyFrame,xyStatus);
		}
		/// <summary>
		/// Only a minute guide replaces guideData; for any other guide the previous value, null at
		/// first, is kept.
		/// </summary>
		protected void InitGuideData(Guide guide)
		{
			if (guide.IsMinuteGuide)
			{
			guideData = new GuideData(Custom.QWGuideData,Custom.Data.SED.CurrentMinuteData(tradeDate),guide);
			}
		}
		protected void DrawGuide(Graphics g,XYFrame xyFrame,XYStatus xyStatus)
		{
			// In every case below, an item whose formula name has no computed series is skipped.
			if (guideData != null && guideData.Guide != null)
			{
				foreach(GuideItem item in guideData.Guide.Items)
				{
					switch(item.LineType)
					{
						case GuideLineType.FlexLine:
							if (guideData.Contains(item.FormulaData.Name))
							{
								ChooseBeginIndex(item);
								Drawer.DrawIdenticalDiagram<FlexLine>(g,guideData[item.FormulaData.Name],xyFrame,xyStatus,item.Color);
							}
							break;
						case GuideLineType.FlexLine201204:
							if (guideData.Contains(item.FormulaData.Name))
							{
								try
								{
									// The shared pen is widened for this line only. The finally
									// block resets it to 1 even if drawing throws, so later items
									// draw at normal width.
									Device.Pen.Width = 3f;
									ChooseBeginIndex(item);
									Drawer.DrawIdenticalDiagram<FlexLine>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color);
								}
								finally
								{
									Device.Pen.Width = 1f;
								}
							}
							break;
						case GuideLineType.FlexLine2:
							if (guideData.Contains(item.FormulaData.Name))
							{
								try
								{
									Device.Pen.Width = 2f;
									ChooseBeginIndex(item);
									Drawer.DrawIdenticalDiagram<FlexLine>(g,guideData[item.FormulaData.Name],xyFrame,xyStatus,item.Color);
								}
								finally
								{
									Device.Pen.Width = 1f;
								}
							}
							break;
						case GuideLineType.MultiBars:
							if (guideData.Contains(item.FormulaData.Name))
							{
								// The last argument differs per bar type: 0 here, 0.4 for hollow
								// bars and 0.8 for MultiBarsXQH. Colours follow the up, down and
								// equal style, not item.Color.
								Drawer.DrawMultiDiagram<Bars,float>(g,guideData[item.FormulaData.Name],xyFrame,xyStatus,Custom.Style.UpColor,DrawMode.Fill,Custom.Style.DownColor,DrawMode.Fill,Custom.Style.EqualColor,DrawMode.Fill,0);
							}
							break;
						case GuideLineType.HollowBar:
							if (guideData.Contains(item.FormulaData.Name))
							{
								Drawer.DrawMultiDiagram<Bars,float>(g,guideData[item.FormulaData.Name],xyFrame,xyStatus,Custom.Style.UpColor,DrawMode.Normal,Custom.Style.DownColor,DrawMode.Normal,Custom.Style.EqualColor,DrawMode.Normal,0.4f);
							}
							break;
						case GuideLineType.MultiBarsXQH:
							if (guideData.Contains(item.FormulaData.Name))
							{
								Drawer.DrawMultiDiagram<Bars,float>(g,guideData[item.FormulaData.Name],xyFrame,xyStatus,Custom.Style.UpColor,DrawMode.Fill,Custom.Style.DownColor,DrawMode.Fill,Custom.Style.EqualColor,DrawMode.Fill,0.8f);
							}
							break;
						case GuideLineType.VLine:
							if (guideData.Contains(item.FormulaData.Name))
							{
								new MiddleBars().Draw(g,guideData[item.FormulaData.Name],xyFrame,xyStatus,item.Color);
							}
							break;
					}
				}
				// After all items are drawn, the guide's text is written right-aligned at the
				// frame's top right, half a row above it.
				DrawString(string.Format("{0}",guideData.Guide),xyFrame.Bounds.Right,xyFrame.Bounds.Y - Custom.Style.RowHeight / 2,StringAlignment.Far,Custom.Style.TagColor,Custom.Style.DefaultFont,g);
			}
		}
		/// <summary>
		/// Marks the first entries of an item's series with float.MinValue; the count comes from
		/// that item's parameters in a guide reloaded from XML by name. Each loop is capped by the
		/// array length, and a count of zero or less leaves the series untouched.
		/// </summary>
		private void ChooseBeginIndex(GuideItem item)
		{
			int nCount = 0,m_Count = 0;
			Guide m_Guide = new xmlGuideLoad().LoadFromXML(guideData.Guide.Name);
			switch(item.BeginIndex)
			{
				case GuideBeginIndex.First://第一天数据开始计算
					break;
				case GuideBeginIndex.Calcu://按周期开始计算
					foreach(GuideItem guideitems in m_Guide.Items)
					{
						GuideItem mitem = guideitems;
						if(mitem.FormulaData.Name == item.FormulaData.Name)
						{
							// Example: a period of 12 gives nCount 11, so indices 0 to 10 are
							// marked.
							nCount = mitem.FormulaData.Parameters[0]-1;
							break;
						}
					}
					float[] alldates = guideData[item.FormulaData.Name];
					for(int i = 0;nCount > i && alldates.Length > i;i++)
						alldates[i] = float.MinValue;
					break;
				case GuideBeginIndex.SecondCalcu://按副周期开始计算
					foreach(GuideItem guideitems in m_Guide.Items)
					{
						GuideItem mitem = guideitems;
						if(mitem.FormulaData.Name == item.FormulaData.Name)
						{
							m_Count = mitem.FormulaData.Parameters[1]-1;
							break;
						}
					}
					float[] gradeadates = guideData[item.FormulaData.Name];
					for(int i = 0;m_Count > i && gradeadates.Length > i;i++)
						gradeadates[i] = float.MinValue;

					break;
				case GuideBeginIndex.SecondDelay://副周期滞后于第一周期
					int nCount_Cycle = 0;
					foreach(GuideItem guideitems in m_Guide.Items)
					{
						GuideItem mitem = guideitems;
						if(mitem.FormulaData.Name == item.FormulaData.Name)
						{
							nCount_Cycle = mitem.FormulaData.Parameters[0]+m_Count-1;
							break;
						}						
					}
					float[] cycleadates = guideData[item.FormulaData.Name];
					for(int i = 0;nCount_Cycle > i && cycleadates.Length > i;i++)
						cycleadates[i] = float.MinValue;
					break;
				case GuideBeginIndex.Delay://滞后于第一周期
					int DelayCount = 0;
					foreach(GuideItem guideitems in m_Guide.Items)
					{
						GuideItem mitem = guideitems;
						if(mitem.FormulaData.Name == item.FormulaData.Name)
						{
							DelayCount = mitem.FormulaData.Parameters[0]+nCount-1;
							break;
						}						
					}
					float[] Delayadates = guideData[item.FormulaData.Name];
					for(int i = 0;DelayCount > i && Delayadates.Length > i;i++)
						Delayadates[i] = float.MinValue;
					break;	
				case GuideBeginIndex.IdenticalMater://相同的成员开始计算（如DMI指标）
					// Example with parameters 14 and 6: +DI and -DI each mark 13 entries, ADX
					// marks 14+6-2 = 18 and ADXR marks 14+12-3 = 23.
					int nP =                    m_Guide.Parameters[0]-1;
					int nMDate =                m_Guide.Parameters[0]-1;
					int nADX =                  m_Guide.Parameters[0]+m_Guide.Parameters[1]-2;
					int nMDATE =                m_Guide.Parameters[0]+m_Guide.Parameters[1]*2-3;
					if(item.FormulaData.Name == "+DI")
					{
						float[] pAdates = guideData[item.FormulaData.Name];
						for(int i = 0;nP > i && pAdates.Length > i;i++)
							pAdates[i] = float.MinValue;
					}
					if(item.FormulaData.Name == "-DI")
					{
						float[] pMdates = guideData[item.FormulaData.Name];
						for(int i = 0;nMDate > i && pMdates.Length > i;i++)
							pMdates[i] = float.MinValue;
					}
					if(item.FormulaData.Name == "ADX")
					{
						float[] pADXdates = guideData[item.FormulaData.Name];
						for(int i = 0;nADX > i && pADXdates.Length > i;i++)
							pADXdates[i] = float.MinValue;
					}
					if(item.FormulaData.Name == "ADXR")
					{
						float[] pMDates = guideData[item.FormulaData.Name];
						for(int i = 0;nMDATE > i && pMDates.Length > i;i++)
							pMDates[i] = float.MinValue;
					}
					break;
				default:
					break;
			}
		}
		protected override void OnDrawActiveObjects(Graphics g,XYFrame xyFrame,XYStatus xyStatus)
		{
			// Writes one 'name: value' label per visible item, left to right along the frame's
			// top, half a row above it.
			if (guideData != null)
			{
				float nBasicX = xyFrame.Bounds.X;
				foreach(GuideItem item in guideData.Guide.Items)
				{
					if (guideData.Contains(item.FormulaData.Name))
					{
						// While the vernier is active its position is shown; otherwise the last
						// visible point is used.
						int index = xyStatus.Vernier ? xyStatus.Current : xyStatus.End;
						if (index >= 0 && index < guideData[item.FormulaData.Name].Length) 
						{
							if(item.ItemVisible)
							{
								float nData = guideData[item.FormulaData.Name][index];
								// float.MinValue, as written by ChooseBeginIndex, and NaN both
								// show as '-' instead of a number.
								if(nData != float.MinValue && !float.IsNaN(nData))
								{
									string strData = string.Format("{0}: {1}",item.FormulaData,CommonFunction.ConvertToString(nData,Custom.Style.Decimals));
									SizeF sizef = g.MeasureString(strData,Custom.Style.DefaultFont);
									DrawString(strData,nBasicX,xyFrame.Bounds.Y - Custom.Style.RowHeight / 2,StringAlignment.Near,item.Color,Custom.Style.DefaultFont,g);
									// Advancing by the measured width places the next label right
									// after this one; hidden or out-of-range items take no space.
									nBasicX += sizef.Width;
								}
								else
								{
									string strData = string.Format("{0}: {1}",item.FormulaData,"-");
									SizeF sizef = g.MeasureString(strData,Custom.Style.DefaultFont);
									DrawString(strData,nBasicX,xyFrame.Bounds.Y - Custom.Style.RowHeight / 2,StringAlignment.Near,item.Color,Custom.Style.DefaultFont,g);
									nBasicX += sizef.Width;
								}
							}
						}
					}
				}
			}
		}
	}
}
