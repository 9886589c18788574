/*
 * Draws a bar chart from SED.CurrentKData: a header row, a footer row and up to three panes named
 * K, V and G, whose heights come from split and whose presence comes from DivStatus.Panes(). All
 * parts share one XYStatus holding the bar count, the visible window, Amount, the cursor (Vernier,
 * Current) and the zone. OnDraw pushes this chart's period into SED.CurrentKData, fits Amount,
 * lays out one XYFrame per part and draws them. Key and mouse handlers change XYStatus, then call
 * Draw when the shown bars changed and DrawActiveObjects when only the overlay needs repainting.
 */
using System;
using System.Data;
using System.Drawing;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.Remoting;
namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// K线图。
    /// </summary>
    public class KChart : JDataXYChart
    {
        #region 全局变量定义

        /// <summary>
        /// These helpers take the chart itself as a constructor argument, so they start null and
        /// are created in the constructor; the parts below are created inline.
        /// </summary>
        private KFloat kFloat = null;
        private KHeader header = new KHeader();
        private KFooter footer = new KFooter();
        private KK kk = new KK();
        private DrawBonusLine bonus = null;//配股除权
        private DrawNewsMineLine newsMine = null;
        private KVolumn kv = new KVolumn();
        private KGuide kg = new KGuide();//引导信息区域
        private KSplit split = null;//分隔线
        private Zone zone = null;//选区
        private Zoom zoom = null;//缩放选区
        public KGuideBtn guideBtn = null;//用来控制引导区域按钮
        private KLineDatePeriods period = KLineDatePeriods.DailyK;
        /// <summary>
        /// Plot area computed by OnDraw: bounds less the header row, the footer row and Style.Space
        /// on the right. It stays Empty until the first OnDraw, so OnMouseMove forwards nothing
        /// before then.
        /// </summary>
        private RectangleF mBounds = RectangleF.Empty;
        /// <summary>
        /// One frame per part, created on the part's first OnDraw and re-initialised from XYFrame
        /// on every draw; a pane that is never shown keeps a null frame.
        /// </summary>
        private XYFrame headerXYFrame = null;
        private XYFrame footerXYFrame = null;
        private XYFrame kkXYFrame = null;
        private XYFrame kvXYFrame = null;
        private XYFrame kgXYFrame = null;
        /// <summary>
        /// Set only inside OnDraw's try block, so the AmountChanged handler skips saving while
        /// Amount follows the bar count; the finally block clears it even if the setter throws.
        /// </summary>
        private bool amountFromData = false;//数量由数据条数决定时不保存
        /// <summary>
        /// 构造函数。
        /// </summary>
        public KChart()
            : base()
        {
            bonus = new DrawBonusLine(this);
            newsMine = new DrawNewsMineLine(this);
            split = new KSplit(this);
            kFloat = new KFloat(this);
            zone = new Zone(this);
            zoom = new Zoom(this);
            guideBtn = new KGuideBtn(this);
            // Set before the AmountChanged handler is attached, so this default is not saved;
            // OnDraw later replaces it from CustomConfig.KLineElementCount or from the bar count.
            XYStatus.Amount = 20;//日线默认为20条记录
            // Every change of the visible bar count, except one taken from the bar count in OnDraw,
            // is persisted to the configuration immediately, so the next chart opens with the same zoom level.
            XYStatus.AmountChanged += (sender, e) =>
                {
                    if (!amountFromData)
                    {
                        CustomConfig.KLineElementCount = XYStatus.Amount;
                        Config.Save();
                    }

                    if (XYStatusChanged != null)
                    {
                        XYStatusChanged(sender, new JEventArgs<XYStatus>(XYStatus));
                    }
                };
            // Cursor moves are only forwarded to XYStatusChanged subscribers and are never saved.
            XYStatus.CurrentChanged += (sender, e) =>
                {
                    if (XYStatusChanged != null)
                    {
                        XYStatusChanged(sender, new JEventArgs<XYStatus>(XYStatus));
                    }
                };
        }
        #endregion

        #region 重画

        /// <summary>
        /// 画图。
        /// </summary>
        public override void Draw()
        {
            // When SED.CurrentKData holds another period, it is switched to this chart's period
            // and the window is reset to the newest bar with the cursor on it: 250 bars give Count
            // 250, End 249, Current 249.
            if (SED.CurrentKData.Periods != period)
            {
                SED.CurrentKData.Periods = period;
                XYStatus.Count = SED.CurrentKData.KLineData.Count;
                XYStatus.End = SED.CurrentKData.KLineData.Count - 1;
                XYStatus.Current = XYStatus.End;
            }
            // Fills in a status that was never set up (Count 0 or less and End below 0) from the
            // bar count without moving Current; with no bars it stays at Count 0, End -1.
            if (XYStatus.Count <= 0 && XYStatus.End < 0)
            {
                XYStatus.Count = SED.CurrentKData.KLineData.Count;
                XYStatus.End = SED.CurrentKData.KLineData.Count - 1;
            }
            base.Draw();
        }

        #endregion

        #region 同步状态

        /// <summary>
        /// 同步状态，一般发生在其它视窗。
        /// </summary>
        /// <param name="endItem">末尾的数据项</param>
        /// <param name="curItem">游标对应的数据项</param>
        public void ResetXYStatus(KLineDataItem endItem, KLineDataItem curItem)
        {
            // Matches the given items in this chart's own data by trade date and time, so another
            // view's position carries over. An item that is not found falls back to the last bar,
            // and with no bars End and Current keep their old values.
            SED.CurrentKData.Periods = period;
            XYStatus.Count = SED.CurrentKData.KLineData.Count;
            int i;
            if (XYStatus.Count > 0)
            {
                i = SED.CurrentKData.KLineData.FindIndex(endItem.TradeDate, endItem.TradeTime);
                XYStatus.End = i >= 0 ? i : XYStatus.Count - 1;
                i = SED.CurrentKData.KLineData.FindIndex(curItem.TradeDate, curItem.TradeTime);
                XYStatus.Current = i >= 0 ? i : XYStatus.Count - 1;
            }
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 周期。
        /// </summary>
        public KLineDatePeriods Period
        {
            get
            {
                return period;
            }
            // Only stored; it reaches SED.CurrentKData at the next Draw or OnDraw.
            set
            {
                period = value;
            }
        }
        /// <summary>
        /// 是否有激活图元，即显示游标。
        /// </summary>
        public bool HasActiveObjects
        {
            get
            {
                return XYStatus.Vernier;
            }
        }
        /// <summary>
        /// 显示选区。
        /// </summary>
        public bool IsZone
        {
            get
            {
                // XYStatus.Zone holds a bar index, with -1 meaning no zone; setting true anchors
                // the zone at the current cursor bar.
                return XYStatus.Zone >= 0;
            }
            set
            {
                XYStatus.Zone = value ? XYStatus.Current : -1;
            }
        }
        /// <summary>
        /// 坐标类型。
        /// </summary>
        public CoordinateType CoordinateType
        {
            get
            {
                return kk.CoordinateType;
            }
            set
            {
                kk.CoordinateType = value;
            }
        }
        /// <summary>
        /// K线类型。
        /// </summary>
        public KLineType KLineType
        {
            get
            {
                return kk.KLineType;
            }
            set
            {
                kk.KLineType = value;
            }
        }
        /// <summary>
        /// 显示中哪些图元
        /// </summary>
        public KDivStatus DivStatus
        {
            get
            {
                return split.DivStatus;
            }
            set
            {
                split.DivStatus = value;
            }
        }

        #endregion

        #region 公共事件

        /// <summary>
        /// 进入日期。
        /// </summary>
        public event EventHandler<JEventArgs<int>> EntryDate;
        /// <summary>
        /// 双击指标头（国债、指数时使用）。0=K线；1=量；2=自定义指标
        /// </summary>
        public event EventHandler<JEventArgs<int>> DoubleClickDivHeader;
        /// <summary>
        /// 数据位置属性发生变更。
        /// </summary>
        public event EventHandler<JEventArgs<XYStatus>> XYStatusChanged;

        #endregion

        #region 设置引导信息区域数据

        public void SetTopViewGuideData(DataTable dt, Guide guide)
        {
            kg.SetTopViewGuideData(dt, guide);
        }

        #endregion

        #region 鼠标处理

        /// <summary>
        /// 重载双击鼠标函数
        /// 处理双击标头的进入全屏操作
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // The header only counts when that pane is shown; DivStatus.Panes() names the shown
            // panes with the letters K, V and G.
            if (kk.TrackHeader(e.X, e.Y) && DivStatus.Panes().Contains("K"))
            {
                if (DoubleClickDivHeader != null)
                {
                    // The argument names the pane: 0 for K, 1 for V, 2 for G. The first matching
                    // header wins, and the base handler is skipped even when there is no
                    // subscriber.
                    DoubleClickDivHeader(this, new JEventArgs<int>(0));
                }
                return;
            }
            else if (kv.TrackHeader(e.X, e.Y) && DivStatus.Panes().Contains("V"))
            {
                if (DoubleClickDivHeader != null)
                {
                    DoubleClickDivHeader(this, new JEventArgs<int>(1));
                }
                return;
            }
            else if (kg.TrackHeader(e.X, e.Y) && DivStatus.Panes().Contains("G"))
            {
                if (DoubleClickDivHeader != null)
                {
                    DoubleClickDivHeader(this, new JEventArgs<int>(2));
                }
                return;
            }
            // Reached only when no header of a shown pane was hit.
            base.OnMouseDoubleClick(e);
        }
        /// <summary>
        /// 重载鼠标抬起函数
        /// 处理改变分割线高度结束，调用draw
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The base handler runs first; a left release that ends in the SplitK_V or Zone state
            // then triggers a full Draw.
            base.OnMouseUp(e);
            if (e.Button ==MouseButtons.Left)
            {
                switch (XYStatus.ActiveStatus)
                {
                    case ActiveStatus.SplitK_V:
                        this.Draw();
                        break;
                    case ActiveStatus.Zone:
                        XYStatus.ActiveStatus = ActiveStatus.SplitK_V;//为了不产生缩小选区的动作
                        this.Draw();
                        break;
                }
            }
            
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Moves over the header row, the footer row or the right margin are not forwarded.
            if (mBounds.Contains(e.X, e.Y))
                base.OnMouseMove(e);
        }
        #endregion

        #region 按键处理

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Next://上翻
                    break;
                case Keys.Prior://下翻
                    break;
                // Up passes false and Down passes true to XYStatus.Zoom; Draw follows only when it
                // reports a change.
                case Keys.Up:
                    Zoom(false);
                    break;
                case Keys.Down:
                    Zoom(true);
                    break;
                case Keys.Left:
                    // The first Left or Right press only shows the cursor on the End bar. Later
                    // presses move one bar, or Amount / 10 bars with Ctrl alone held: Amount 120
                    // moves 12, and Amount below 10 moves 0. ModifierKeys must equal Control
                    // exactly, so Ctrl+Shift moves one bar.
                    if (!XYStatus.Vernier)
                    {
                        ShowVernier(XYStatus.End);
                    }
                    else
                    {
                        if (ModifierKeys == Keys.Control)
                        {
                            MoveLeft(XYStatus.Amount / 10);
                        }
                        else
                        {
                            MoveLeft(1);
                        }
                    }
                    break;
                case Keys.Right:
                    if (!XYStatus.Vernier)
                    {
                        ShowVernier(XYStatus.End);
                    }
                    else
                    {
                        if (ModifierKeys == Keys.Control)
                        {
                            MoveRight(XYStatus.Amount / 10);
                        }
                        else
                        {
                            MoveRight(1);
                        }
                    }
                    break;
                case Keys.Home:
                    // Ctrl+Home calls XYStatus.MoveFirst and, on a change, redraws both the chart
                    // and the overlay; plain Home calls MoveBegin only while the cursor is shown.
                    // End mirrors this with MoveLast and MoveEnd.
                    if (ModifierKeys == Keys.Control)
                    {
                        if (XYStatus.MoveFirst())
                        {
                            Draw();
                            DrawActiveObjects();
                        }
                    }
                    else
                    {
                        if (XYStatus.Vernier)
                        {
                            MoveBegin();
                        }
                    }
                    break;
                case Keys.End:
                    if (ModifierKeys == Keys.Control)
                    {
                        if (XYStatus.MoveLast())
                        {
                            Draw();
                            DrawActiveObjects();
                        }
                    }
                    else
                    {
                        if (XYStatus.Vernier)
                        {
                            MoveEnd();
                        }
                    }
                    break;
                case Keys.Return://打开详细数据列表
                    break;
            }
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            int asc = e.KeyChar;
            switch (asc)
            {
                // The value of Keys.Enter, 13, equals the carriage-return character, so the Enter
                // key matches here.
                case (int)Keys.Enter:

                    if (EntryDate != null)
                    {
                        // EntryDate is raised only with the cursor shown, at least one bar and the
                        // daily period, carrying the TradeDate of the bar at Current.
                        if (XYStatus.Vernier && SED.CurrentKData.KLineData.Count > 0 && SED.CurrentKData.Periods == KLineDatePeriods.DailyK)
                        {
                            EntryDate(this, new JEventArgs<int>(SED.CurrentKData.KLineData[XYStatus.Current].TradeDate));
                        }
                    }
                    break;
            }
        }

        #endregion

        #region 缩放／移动

        /// <summary>
        /// 缩放。
        /// </summary>
        /// <param name="z">是否缩小</param>
        public void Zoom(bool z)
        {
            // XYStatus.Zoom reports whether anything changed; no change means no redraw.
            if (XYStatus.Zoom(z))
            {
                this.Draw();
            }
        }
        /// <summary>
        /// 水平移动。
        /// </summary>
        /// <param name="n">1=右移；-1=左移</param>
        /// <returns></returns>
        public bool MoveH(int n)
        {
            if (XYStatus.Move(n))
            {
                this.Draw();
                return true;
            }
            return false;
        }
        /// <summary>
        /// 左移。
        /// </summary>
        /// <param name="n">移动位数。</param>
        public void MoveLeft(int n)
        {
            // A full Draw is needed only when the window's first bar moved left; otherwise only
            // the overlay is repainted. Begin 100 before and after gives DrawActiveObjects, while
            // Begin 100 then 99 gives Draw.
            int oldPos = XYStatus.Begin;
            if (XYStatus.MoveLeft(n))
            {
                if (XYStatus.Begin < oldPos)
                {
                    Draw();
                }
                else
                {
                    DrawActiveObjects();
                }
            }
        }
        /// <summary>
        /// 右移。
        /// </summary>
        /// <param name="n">移动位数。</param>
        public void MoveRight(int n)
        {
            // Same rule as MoveLeft, applied to the window's End: a larger End after the move
            // means the shown bars changed.
            int oldPos = XYStatus.End;
            if (XYStatus.MoveRight(n))
            {
                if (XYStatus.End > oldPos)
                {
                    Draw();
                }
                else
                {
                    DrawActiveObjects();
                }
            }
        }
        public void MoveBegin()
        {
            // MoveBegin and MoveEnd never trigger a full Draw, only an overlay repaint when
            // XYStatus reports a change.
            if (XYStatus.MoveBegin())
            {
                this.DrawActiveObjects();
            }
        }
        public void MoveEnd()
        {
            if (XYStatus.MoveEnd())
            {
                this.DrawActiveObjects();
            }
        }

        #endregion

        #region 画图相关

        /// <summary>
        /// Each shown pane gets the frame OnDraw laid out for it, and a frame stays null until
        /// OnDraw has run for that part. Parts are painted in this order, so the split lines, zone,
        /// zoom, kFloat, bonus and newsMine layers end up over the pane overlays.
        /// </summary>
        protected override void OnDrawActiveObjects(Graphics g)
        {
            footer.DrawActiveObjects(g, footerXYFrame, XYStatus);
            if (DivStatus.Panes().Contains("K"))
            {
                kk.DrawActiveObjects(g, kkXYFrame, XYStatus);
            }
            if (DivStatus.Panes().Contains("V"))
            {
                kv.DrawActiveObjects(g, kvXYFrame, XYStatus);
            }
            if (DivStatus.Panes().Contains("G"))
            {
                kg.DrawActiveObjects(g, kgXYFrame, XYStatus);
            }
            split.Draw(g);//绘制分隔线
            if (zone != null)
            {
                // The zone rectangle equals the K pane's frame in OnDraw: it starts one row below
                // the top of mBounds and is split.K - Style.RowHeight high.
                zone.Draw(g, new RectangleF(mBounds.X, mBounds.Y + Style.RowHeight, mBounds.Width, split.K - Style.RowHeight));
            }
            if (zoom != null)
            {
                zoom.Draw(g);
            }
            if (kFloat != null)
            {
                kFloat.Draw(g);
            }
            bonus.DrawActiveObjects(g, XYStatus);
            // News marks are drawn only for the daily period, as in OnDraw.
            if (SED.CurrentKData.Periods == KLineDatePeriods.DailyK)
            {
                newsMine.DrawActiveObjects(g, XYStatus);
            }
        }
        protected override void OnDraw(RectangleF bounds, Graphics g)
        {
            // The period is pushed first so that the bar count read below belongs to this chart's
            // period.
            SED.CurrentKData.Periods = period;
            XYStatus.Count = SED.CurrentKData.KLineData.Count;
            // With at least the configured count of bars, the configured count is shown. With
            // fewer but more than 20 bars, all of them are shown without saving; otherwise Amount
            // is kept. Configured 120 with 80 bars gives 80, and with 15 bars Amount is unchanged.
            if (XYStatus.Count >= CustomConfig.KLineElementCount)
            {
                XYStatus.Amount = CustomConfig.KLineElementCount;
            }
            else
            {
                if (XYStatus.Count > 20)
                {
                    amountFromData = true;
                    try
                    {
                        XYStatus.Amount = this.XYStatus.Count;
                    }
                    finally
                    {
                        amountFromData = false;
                    }
                }
            }
            // Style.RowHeight is taken off twice, for the header row on top and the footer row
            // below: bounds (0, 0, 800, 600) with RowHeight 20 and Space 50 give (0, 20, 750,
            // 560).
            mBounds = new RectangleF(bounds.X, bounds.Y + Style.RowHeight, bounds.Width - Style.Space, bounds.Height - Style.RowHeight - Style.RowHeight);

            XYFrame.SetBounds(mBounds);
            XYFrame.X_Bounds = XYStatus.Amount;
            // split must be bounded before the pane frames below read split.K, split.V and
            // split.G.
            split.SetBounds(mBounds);
            //绘制顶部指标信息
            if (headerXYFrame == null)
            {
                headerXYFrame = new XYFrame();
            }
            headerXYFrame.Init(XYFrame);
            // The header row sits in the top row of bounds, above mBounds; the footer row starts
            // at mBounds.Bottom.
            headerXYFrame.SetBounds(mBounds.X, bounds.Y, mBounds.Width, Style.RowHeight);
            header.Draw(g, headerXYFrame, XYStatus);
            //绘制底部日期
            if (footerXYFrame == null)
            {
                footerXYFrame = new XYFrame();
            }
            footerXYFrame.Init(XYFrame);
            footerXYFrame.SetBounds(mBounds.X, mBounds.Bottom, mBounds.Width, Style.RowHeight);
            footer.Draw(g, footerXYFrame, XYStatus);
            //绘制K线
            if (this.DivStatus.Panes().Contains("K"))
            {
                if (kkXYFrame == null)
                {
                    kkXYFrame = new XYFrame();
                }
                kkXYFrame.Init(XYFrame);
                // Each pane occupies its split height, but its frame starts one row lower and is
                // one row shorter. With mBounds.Y 20, RowHeight 20, split.K 300 and split.V 100, K
                // spans 40 to 320, V spans 340 to 420, and G starts at 440.
                kkXYFrame.SetBounds(mBounds.X, mBounds.Y + Style.RowHeight, mBounds.Width, split.K - Style.RowHeight);
                kk.Draw(g, kkXYFrame, XYStatus);
                // bonus and newsMine draw on the K frame after kk, so they lie over it.
                bonus.Draw(g, kkXYFrame, XYStatus);//绘制配股除权

                if (SED.CurrentKData.Periods == KLineDatePeriods.DailyK)
                {
                    newsMine.Draw(g, kkXYFrame, XYStatus);//绘制资讯
                }
            }
            //绘制引导信息
            if (this.DivStatus.Panes().Contains("G"))
            {
                if (kgXYFrame == null)
                {
                    kgXYFrame = new XYFrame();
                }
                kgXYFrame.Init(XYFrame);
                // G is drawn before V, but its rectangle starts below V's, so the order does not
                // change the layout.
                kgXYFrame.SetBounds(mBounds.X, mBounds.Y + Style.RowHeight + split.K + split.V, mBounds.Width, split.G - Style.RowHeight);
                kg.Draw(g, kgXYFrame, XYStatus);
            }
            //绘制量
            if (this.DivStatus.Panes().Contains("V"))
            {
                if (kvXYFrame == null)
                {
                    kvXYFrame = new XYFrame();
                }
                kvXYFrame.Init(XYFrame);
                kvXYFrame.SetBounds(mBounds.X, mBounds.Y + Style.RowHeight + split.K, mBounds.Width, split.V - Style.RowHeight);
                kv.Draw(g, kvXYFrame, XYStatus);
            }
        }
        #endregion
    }
}
