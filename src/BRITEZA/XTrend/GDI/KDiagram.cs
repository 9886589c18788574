/*
 * Draws indicator ("guide") series and their header legend over the current security's K-line
 * bars, as an abstract base for chart diagrams. InitGuide rebuilds the cached GuideData only when
 * the security, bonus settings, guide or bar count differ from what it was built with. DrawGuide
 * then walks the guide's items and sends each one, by its line type, to a Drawer routine or a
 * dedicated painter. Draw lays out a one-row header strip above the frame, which TrackHeader
 * hit-tests and OnDrawActiveObjects fills with each visible item's value. Pen width and dash style
 * on Device.Pen are changed per item and put back after it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using BRITEZA.XTrend.Data;

using CommonFunction = BRITEZA.XTrend.Common.CommonFunction;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// Holds the cached guide series and the keys it was built from. T is constrained to
    /// CoordinateK with a parameterless constructor.
    /// </summary>
    public abstract class KDiagram<T> : JStyleXYDiagram<T> where T : CoordinateK, new()
    {
        /// <summary>
        /// Gives subclasses the cached series. It stays null until SetTopViewGuideData or InitGuide
        /// has built one.
        /// </summary>
        protected GuideData GuideData
        {
            get
            {
                return guideData;
            }
        }

        /// <summary>
        /// Exchange and ID that guideData was last built for. InitGuide compares them with the
        /// current SecurityExchange and SecurityID.
        /// </summary>
        SecurityData securityData = new SecurityData(0, string.Empty);
        private GuideData guideData = null;
        /// <summary>
        /// Bonus type and bonus index in effect when guideData was built. Because guideData starts
        /// null, the first InitGuide call rebuilds whatever these hold.
        /// </summary>
        private BonusType bonusType = default(BonusType);
        private int bonusIndex = -1;
        /// <summary>
        /// Header strip recorded by the last Draw. Until then it is RectangleF.Empty, which has
        /// zero size, so TrackHeader returns false.
        /// </summary>
        private RectangleF headerBounds = RectangleF.Empty;

        /// <summary>
        /// Builds guideData straight from a DataTable but leaves the security and bonus snapshot
        /// fields unchanged. A later InitGuide call may therefore find them stale and replace this
        /// data.
        /// </summary>
        public void SetTopViewGuideData(System.Data.DataTable dt, Guide guide)
        {
            guideData = new GuideData(dt, SED.CurrentKData.KLineData, guide);
        }

        /// <summary>
        /// Hit-tests a point against the header strip laid out by the most recent Draw call.
        /// </summary>
        public bool TrackHeader(int x, int y)
        {
            return headerBounds.Contains(x, y);
        }

        /// <summary>
        /// Places the header one row high directly above the frame. For example, a frame at Y=100
        /// with RowHeight 20 gives a strip from Y=80 to Y=100 across the full frame width. The
        /// outline is drawn before base.Draw runs.
        /// </summary>
        public void Draw(System.Drawing.Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            headerBounds = new RectangleF(xyFrame.Bounds.X, xyFrame.Bounds.Y - Style.RowHeight, xyFrame.Bounds.Width, Style.RowHeight);
            DrawRectangle(headerBounds, Style.ForeColor, DrawMode.COPYPEN, g);
            base.Draw(g, xyFrame, xyStatus);
        }

        /// <summary>
        /// Rebuilds guideData when any cached key differs from the current state, when no guide is
        /// cached, or when the guide differs by Equals. A changed bar count also triggers a
        /// rebuild, so a bar appended to KLineData yields fresh series. When nothing changed, the
        /// existing arrays are kept.
        /// </summary>
        protected void InitGuide(Guide guide)
        {
            if (securityData.SecurityExchange != SecurityExchange
                || securityData.SecurityID != SecurityID
                || this.bonusType != BonusType
                || bonusIndex != SED.CurrentKData.BonusIndex
                || this.guideData == null
                || this.guideData.Guide == null
                || !this.guideData.Guide.Equals(guide)
                || this.guideData.ElementCount != SED.CurrentKData.KLineData.Count)
            {
                // Records the keys first, so that a later call with the same inputs skips the
                // rebuild.
                securityData.SecurityExchange = SecurityExchange;
                securityData.SecurityID = SecurityID;
                this.bonusType = BonusType;
                bonusIndex = SED.CurrentKData.BonusIndex;
                // Quick-win guides take their input from QWGuideData. Other guides get the
                // security's float share from the PublicFloatShare table when that table exists,
                // and null otherwise.
                if (guide.IsQuickWinGuide)
                {
                    guideData = new GuideData(QWGuideData, SED.CurrentKData.KLineData, guide);
                }
                else if (null != PublicFloatShare)
                {
                    guideData = new GuideData(SED.CurrentKData.KLineData, PublicFloatShare[SecurityExchange, SecurityID], guide);
                }
                else
                {
                    guideData = new GuideData(SED.CurrentKData.KLineData, null, guide);
                }
            }
        }

        protected void DrawGuide(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            // Any exception thrown while drawing is swallowed by the empty catch. Once one item
            // fails, the remaining items and the title are skipped for this paint.
            try
            {
                // Draws only when the cached series match the current bar count. If they don't,
                // nothing is drawn, not even the title, until InitGuide rebuilds.
                if (guideData != null && guideData.Guide != null && guideData.ElementCount == SED.CurrentKData.KLineData.Count)
                {
                    float[] deltas;
                    // Items are painted in guide order, so later items land on top of earlier
                    // ones.
                    foreach (GuideItem item in guideData.Guide.Items)
                    {
                        // In the cases that read a named series, continue moves on to the next
                        // item when guideData has no series by that name.
                        switch (item.LineType)
                        {
                            case GuideLineType.KLine :
                                // The candles are drawn twice: first with every color in copy
                                // mode, then again with down candles in XOR mode.
                                Drawer.DrawMultiDiagram<JCandletick, KLineDataItem>(g, SED.CurrentKData.KLineData.Items, xyFrame, xyStatus,
                                    Style.UpColor, DrawMode.COPYPEN, Style.KDownColor, DrawMode.COPYPEN, Style.EqualColor, DrawMode.COPYPEN);
                                Drawer.DrawMultiDiagram<JCandletick, KLineDataItem>(g, SED.CurrentKData.KLineData.Items, xyFrame, xyStatus,
                                    Style.UpColor, DrawMode.COPYPEN, Style.KDownColor, DrawMode.XOR, Style.EqualColor, DrawMode.COPYPEN);
                                break;
                            case GuideLineType.BarKLine :
                                Drawer.DrawMultiDiagram<JAmerica, KLineDataItem>(g, SED.CurrentKData.KLineData.Items, xyFrame, xyStatus,
                                    Style.UpColor, DrawMode.COPYPEN, Style.KDownColor, DrawMode.COPYPEN, Style.EqualColor, DrawMode.COPYPEN);
                                break;
                            case GuideLineType.Closed :
                                // Draws a single line through the closing prices returned by
                                // GetLastPxItems, in the equal color.
                                Drawer.DrawIdenticalDiagram<FlexLine>(g, SED.CurrentKData.KLineData.GetLastPxItems(), xyFrame, xyStatus, Style.EqualColor, DrawMode.COPYPEN);
                                break;
                            case GuideLineType.KLineVol :
                                Drawer.DrawMultiDiagram<JHistogram, KLineDataItem>(g, SED.CurrentKData.KLineData.Items, xyFrame, xyStatus,
                                    Style.UpColor, DrawMode.COPYPEN, Style.KDownColor, DrawMode.XOR, Style.EqualColor, DrawMode.COPYPEN);
                                break;
                            case GuideLineType.Plot :
                                // A plain line for the item's series, after ChooseBeginIndex has
                                // blanked its leading values.
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                ChooseBeginIndex(item);
                                Drawer.DrawIdenticalDiagram<FlexLine>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.COPYPEN);
                                break;
                            case GuideLineType.Dot :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                try
                                {
                                    // The dash style is set to DashDot only for this item. The
                                    // finally block restores Solid even if drawing throws, so
                                    // later items are not dashed.
                                    Device.Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                    ChooseBeginIndex(item);
                                    Drawer.DrawIdenticalDiagram<FlexLine>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.COPYPEN);
                                }
                                finally
                                {
                                    Device.Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                }
                                break;
                            case GuideLineType.Bold:
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                try
                                {
                                    // Pen width 3 for this item. The finally block always puts it
                                    // back to 1.
                                    Device.Pen.Width = 3;
                                    ChooseBeginIndex(item);
                                    Drawer.DrawIdenticalDiagram<FlexLine>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.COPYPEN);
                                }
                                finally
                                {
                                    Device.Pen.Width = 1;
                                }
                                break;
                            case GuideLineType.Thick:
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                try
                                {
                                    // Pen width 2 for this item. As with Bold, the finally block
                                    // restores 1.
                                    Device.Pen.Width = 2;
                                    ChooseBeginIndex(item);
                                    Drawer.DrawIdenticalDiagram<FlexLine>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.COPYPEN);
                                }
                                finally
                                {
                                    Device.Pen.Width = 1;
                                }
                                break;
                            case GuideLineType.Point :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // Point uses LittleDots while Dots and NotDots both use Dots. All
                                // three draw in XOR mode with the item's color.
                                Drawer.DrawIdenticalDiagram<LittleDots>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.XOR);
                                break;
                            case GuideLineType.Dots:
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                Drawer.DrawIdenticalDiagram<Dots>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.XOR);
                                break;
                            case GuideLineType.NotDots :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                Drawer.DrawIdenticalDiagram<Dots>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.XOR);
                                break;
                            case GuideLineType.VOLSTICK :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // Bars in style up, down and equal colors with a trailing 0f
                                // argument. VOLSTICK2 and VOLSTICK3 instead pass the item color
                                // and blue in XOR mode, with 0.2f and 0.4f.
                                Drawer.DrawMultiDiagram<Bars, float>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus,
                                    Style.UpColor, DrawMode.COPYPEN, Style.DownColor, DrawMode.COPYPEN, Style.EqualColor, DrawMode.COPYPEN, 0f);
                                break;
                            case GuideLineType.VOLSTICK2 :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                Drawer.DrawMultiDiagram<Bars, float>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus,
                                    item.Color, DrawMode.XOR, Color.Blue, DrawMode.XOR, Style.EqualColor, DrawMode.XOR, 0.2f);
                                break;
                            case GuideLineType.STICKLINE :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // Bars drawn with style colors in XOR mode and no trailing
                                // argument.
                                Drawer.DrawMultiDiagram<Bars, float>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus,
                                    Style.UpColor, DrawMode.XOR, Style.DownColor, DrawMode.XOR, Style.EqualColor, DrawMode.XOR);
                                break;
                            case GuideLineType.COLORSTICK :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // Up and down bars are both yellow here, so only the equal color
                                // differs.
                                Drawer.DrawMultiDiagram<Bars, float>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus,
                                    Color.Yellow, DrawMode.XOR, Color.Yellow, DrawMode.XOR, Style.EqualColor, DrawMode.XOR);
                                break;
                            case GuideLineType.VOLSTICK3 :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                Drawer.DrawMultiDiagram<Bars, float>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus,
                                item.Color, DrawMode.XOR, Color.Blue, DrawMode.XOR, Style.EqualColor, DrawMode.XOR, 0.4f);
                                break;
                            case GuideLineType.DDZ :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // The name check only decides whether anything is drawn. The lines
                                // themselves come from QWGuideData.DDZ.MutiColorDataList, not from
                                // guideData.
                                Drawer.DrawMultiDiagram<JDDZMutiColorLine, DDZMutiColorLineDataItem>(g, QWGuideData.DDZ.MutiColorDataList, xyFrame, xyStatus,
                                    Style.UpColor, DrawMode.XOR, Style.DownColor, DrawMode.XOR, Style.EqualColor, DrawMode.COPYPEN, 1f);
                                break;
                            case GuideLineType.VOLCOLORSTICK :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                Drawer.DrawMultiDiagram<Bars, float>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus,
                                    Style.UpColor, DrawMode.COPYPEN, Style.DownColor, DrawMode.COPYPEN, Style.EqualColor, DrawMode.COPYPEN);
                                break;
                            case GuideLineType.MIDDLEVOL :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // A new painter is created for each item on every paint.
                                // MiddleBars gets one series and the item color.
                                new MiddleBars().Draw(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.XOR);
                                break;
                            case GuideLineType.ADVCP1H :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // The ADV painters receive the whole guideData rather than a
                                // single series. The item's name only gates the call.
                                new AdvCP1H().Draw(g, guideData, xyFrame, xyStatus);
                                break;
                            case GuideLineType.ADVCP2H :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                new AdvCP2H().Draw(g, guideData, xyFrame, xyStatus);
                                break;
                            case GuideLineType.ADVORGANKLINE :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                new AdvOrganKLine().Draw(g, guideData, xyFrame, xyStatus);
                                break;
                            case GuideLineType.NGCJ :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // NGCJ, BDD and CDFT painters also receive the item, along with
                                // the full guideData.
                                new NGCJMark().Draw(g, guideData, item, xyFrame, xyStatus);
                                break;
                            case GuideLineType.BDD :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                new BDDLine().Draw(g, guideData, item, xyFrame, xyStatus);
                                break;
                            case GuideLineType.CDFT :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                new CDFTLine().Draw(g, guideData, item, xyFrame, xyStatus);
                                break;
                            // MACD items draw nothing in this method.
                            case GuideLineType.MACD:
                                break;
                            case GuideLineType.PSO:
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // PSO points use fixed red, green and yellow in XOR mode.
                                Drawer.DrawMultiDiagram<PSODots, float>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus,
                                        Color.Red, DrawMode.XOR, Color.Green, DrawMode.XOR, Color.Yellow, DrawMode.XOR);
                                break;
                            case GuideLineType.ADVCPX :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // Blanks the leading values of this item's series before AdvCPX
                                // reads guideData.
                                ChooseBeginIndex(item);
                                new AdvCPX().Draw(g, guideData, xyFrame, xyStatus);
                                break;
                            case GuideLineType.DashDot:
                                // Unlike most cases, DashDot also requires ItemVisible.
                                if (!item.ItemVisible || !guideData.Contains(item.FormulaData.Name))
                                    continue;
                                Device.Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;

                                // The custom pattern is dash 2, gap 5, dash 2, gap 5, measured in
                                // pen-width units.
                                deltas= new float[4];
                                deltas[0] = 2;
                                deltas[1] = 5;
                                deltas[2] = 2;
                                deltas[3] = 5;

                                Device.Pen.DashPattern = deltas;
                                ChooseBeginIndex(item);
                                Drawer.DrawIdenticalDiagram<FlexLine>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.COPYPEN);
                                // Resets the dash style after the line is drawn, so later items
                                // draw solid.
                                Device.Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                break;
                            case GuideLineType.CW:
                                if (!item.ItemVisible || !guideData.Contains(item.FormulaData.Name))
                                    continue;
                                // The bars come from QWGuideData.CwData.Items. The name and
                                // ItemVisible only decide whether they are drawn.
                                Drawer.DrawMultiDiagram<CWBars, CWDataItem>(g, QWGuideData.CwData.Items, xyFrame, xyStatus,
                                    Color.Yellow, DrawMode.WHITE, Style.KDownColor, DrawMode.WHITE, Color.Red, DrawMode.WHITE);
                                break;
                            // StepDot is drawn the same way as Plot, as a continuous FlexLine.
                            case GuideLineType.StepDot :
                                if (!guideData.Contains(item.FormulaData.Name))
                                    continue;
                                ChooseBeginIndex(item);
                                Drawer.DrawIdenticalDiagram<FlexLine>(g, guideData[item.FormulaData.Name], xyFrame, xyStatus, item.Color, DrawMode.COPYPEN);
                                break;
                        }
                    }
                    
                    // Writes the guide's string form right-aligned at the frame's right edge,
                    // vertically centred in the header row.
                    DrawString(string.Format("{0}", guideData.Guide), xyFrame.Bounds.Right, xyFrame.Bounds.Y - Style.RowHeight / 2, StringAlignment.Far, Style.TagColor, Style.DefaultFont, g);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Overwrites leading entries of an item's series with float.MinValue, which
        /// OnDrawActiveObjects shows as "-". Counts come from the guide definition reloaded by name
        /// from XML on every call, once per item per paint. It writes into the array returned by
        /// guideData[name].
        /// </summary>
        private void ChooseBeginIndex(GuideItem item)
        {
            int backNum = 0;
            int sideNum = 0;
            // The guide is reloaded even for Canceld items, which then change nothing.
            Guide rightGuide = new xmlGuideLoad().LoadFromXML(guideData.Guide.Name);

            switch (item.BeginIndex)
            {
                case GuideBeginIndex.Canceld:
                    break;
                // Uses the first parameter of the item with the same name in the reloaded guide,
                // minus 1. For example, a parameter of 5 blanks indexes 0 to 3. If no item
                // matches, the count stays 0 and nothing changes.
                case GuideBeginIndex.NumBack:
                    foreach (GuideItem ss in rightGuide.Items)
                    {
                        GuideItem tempGuideItem = ss;
                        if (tempGuideItem.FormulaData.Name == item.FormulaData.Name)
                        {
                            backNum = tempGuideItem.FormulaData.Parameters[0] - 1;
                            break;
                        }
                    }
                    float[] vv1 = guideData[item.FormulaData.Name];
                    // Stops at the array length, so a count larger than the series only blanks the
                    // whole series.
                    for (int i = 0; i < backNum && vv1.Length > i; i++)
                    {
                        vv1[i] = float.MinValue;
                    }
                    break;
                // Same as NumBack but uses the second parameter. A value of 3 blanks the first two
                // entries.
                case GuideBeginIndex.NumSide:
                    foreach (GuideItem ss in rightGuide.Items)
                    {
                        GuideItem tempGuideItem = ss;
                        if (tempGuideItem.FormulaData.Name == item.FormulaData.Name)
                        {
                            sideNum = tempGuideItem.FormulaData.Parameters[1] - 1;
                            break;
                        }
                    }
                    float[] vv2 = guideData[item.FormulaData.Name];
                    for (int i = 0; i < sideNum && vv2.Length > i; i++)
                    {
                        vv2[i] = float.MinValue;
                    }
                    break;
                // Adds sideNum, which is 0 on this path because only the NumSide case sets it. A
                // first parameter of 10 therefore blanks nine entries.
                case GuideBeginIndex.NumBackSide:
                    int backNumSide = 0;
                    foreach (GuideItem ss in rightGuide.Items)
                    {
                        GuideItem tempGuideItem = ss;
                        if (tempGuideItem.FormulaData.Name == item.FormulaData.Name)
                        {
                            backNumSide = tempGuideItem.FormulaData.Parameters[0] + sideNum - 1;
                            break;
                        }
                    }
                    float[] vv3 = guideData[item.FormulaData.Name];
                    for (int i = 0; i < backNumSide && vv3.Length > i; i++)
                    {
                        vv3[i] = float.MinValue;
                    }
                    break;
                // Adds backNum, which is 0 on this path because only the NumBack case sets it. The
                // result is again the first parameter minus 1.
                case GuideBeginIndex.NumBackCount:
                    int backNumCount = 0;
                    foreach (GuideItem ss in rightGuide.Items)
                    {
                        GuideItem tempGuideItem = ss;
                        if (tempGuideItem.FormulaData.Name == item.FormulaData.Name)
                        {
                            backNumCount = tempGuideItem.FormulaData.Parameters[0] + backNum - 1;
                            break;
                        }
                    }
                    float[] vv4 = guideData[item.FormulaData.Name];
                    for (int i = 0; i < backNumCount && vv4.Length > i; i++)
                    {
                        vv4[i] = float.MinValue;
                    }
                    break;
                // Takes counts from the guide-level parameters rather than the item's. For
                // example, with P0=14 and P1=6, +DI and -DI lose 13 entries, ADX loses 14+6-2=18
                // and ADXR loses 14+12-3=23. Items with any other name are left untouched.
                case GuideBeginIndex.ADIShortText:
                    int plusDI = rightGuide.Parameters[0] - 1;
                    int minusDI = rightGuide.Parameters[0] - 1;
                    int adxValue = rightGuide.Parameters[0] + rightGuide.Parameters[1]-2;
                    int adxrValue = rightGuide.Parameters[0] + rightGuide.Parameters[1]*2-3;

                    if (item.FormulaData.Name == "+DI")
                    {
                        float[] vv5 = guideData[item.FormulaData.Name];
                        for (int i = 0; i < plusDI && vv5.Length > i; i++)
                        {
                            vv5[i] = float.MinValue;
                        }
                    }
                    if (item.FormulaData.Name == "-DI")
                    {
                        float[] vv6 = guideData[item.FormulaData.Name];
                        for (int i = 0; i < minusDI && vv6.Length > i; i++)
                        {
                            vv6[i] = float.MinValue;
                        }
                    }
                    if (item.FormulaData.Name == "ADX")
                    {
                        float[] vv7 = guideData[item.FormulaData.Name];
                        for (int i = 0; i < adxValue && vv7.Length > i; i++)
                        {
                            vv7[i] = float.MinValue;
                        }
                    }
                    if (item.FormulaData.Name == "ADXR")
                    {
                        float[] vv8 = guideData[item.FormulaData.Name];
                        for (int i = 0; i < adxrValue && vv8.Length > i; i++)
                        {
                            vv8[i] = float.MinValue;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes a legend into the header row, left to right from the frame's left edge. Each
        /// entry advances x by its measured width, so entries sit side by side. Skipped items take
        /// no space.
        /// </summary>
        protected override void OnDrawActiveObjects(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            if (guideData != null)
            {
                float x = xyFrame.Bounds.X;
                // Reads guideData.Guide.Items, so it assumes the cached data holds a guide
                // whenever guideData is set.
                foreach (GuideItem item in guideData.Guide.Items)
                {
                    if (!guideData.Contains(item.FormulaData.Name))
                        continue;
                    // While the vernier cursor is shown, the legend reports the bar under it;
                    // otherwise it reports the last visible bar, End.
                    int index = xyStatus.Vernier ? xyStatus.Current : xyStatus.End;
                    
                    // Skips items whose series is shorter than the chosen index, or when the index
                    // is negative.
                    if (index < 0 || index >= guideData[item.FormulaData.Name].Length)
                        continue;
                    if (!item.ItemVisible)
                        continue;
 
                    float value = guideData[item.FormulaData.Name][index];
                    // Slots blanked by ChooseBeginIndex, and NaN values, fall to the else branch
                    // and show "-".
                    if (value != float.MinValue && !float.IsNaN(value))
                    {
                        string sText = string.Empty;

                        if (item.FormulaData.Name == "PSO")
                        {
                            // PSO values are rounded to an int: 1 reads as buy, 2 as sell and 3 as
                            // no operation. Any other value leaves the text empty, and that empty
                            // text is still measured and drawn.
                            switch(System.Convert.ToInt32(value))
                            {
                                case 1:
                                    sText = string.Format("{0}: {1}", item.FormulaData, "买入");
                                    break;
                                case 2:
                                    sText = string.Format("{0}: {1}", item.FormulaData, "卖出");
                                    break;
                                case 3:
                                    sText = string.Format("{0}: {1}", item.FormulaData, "不操作");

                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Other items show the formula's string form and the value formatted
                            // to Style.Decimals places.
                            sText = string.Format("{0}: {1}", item.FormulaData, CommonFunction.ConvertToString(value, Style.Decimals));
                        }

                        SizeF sizeF = g.MeasureString(sText, Style.DefaultFont);
                        DrawString(sText, x, xyFrame.Bounds.Y - Style.RowHeight / 2, StringAlignment.Near, item.Color, Style.DefaultFont, g);
                        // Moves the next entry's left edge by this text's measured width in the
                        // default font.
                        x += sizeF.Width;

                    }
                    else
                    {
                        // Placeholder entry for a missing value. It is drawn and spaced exactly
                        // like a real value.
                        string sText = string.Format("{0}: {1}", item.FormulaData, "-");
                        SizeF sizeF = g.MeasureString(sText, Style.DefaultFont);
                        DrawString(sText, x, xyFrame.Bounds.Y - Style.RowHeight / 2, StringAlignment.Near, item.Color, Style.DefaultFont, g);
                        x += sizeF.Width;
                    }

                }
            }
        }
    }
}
