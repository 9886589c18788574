/*
 * Draws a polar chart of board ratios: concentric rings, one spoke per board, one clickable QWDot
 * child control per board set along its spoke at a distance given by its value, short-name labels
 * at the rim and a value scale above the center. Data comes from the remoting service through
 * GetData, which runs on a thread-pool thread when MarketType is set and hands the row count back
 * to the UI thread by posting WM_BordNum to this control's own handle, plus notices to the parent
 * handle phandle. WndProc turns WM_BordNum into the BordNum setter, which rebuilds the sorted
 * value list and the dot controls and invalidates; QWLP_Paint then measures, draws and places
 * everything. When BordNum equals the row count, the sorted DefaultView, the ascending list and
 * dotlist share the index a, so the a-th dot gets both the a-th smallest value and that row's
 * name.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using BRITEZA.XTrend.Services;
using System.Runtime.InteropServices;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules.QuickWin
{
    public partial class QWLP : UserControl
    {
        #region Windows消息
        /// <summary> 
        /// 传递板块的个数
        /// </summary>
        private const int WM_BordNum = 1125;
        /// <summary> 
        /// 传递板块的信息
        /// </summary>
        private const int WM_AddItem = 1126;
        /// <summary> 
        /// 传递信息
        /// </summary>
        private const int WM_DrawBar = 1127;
        /// <summary> 
        /// 传递信息
        /// </summary>
        private const int WM_DrawLP = 1128;
        #endregion

        #region Private 字段
        /// <summary>
        /// Graphics of the current Paint call; the Draw helpers and GetMaxWidth read it, so they
        /// only work while QWLP_Paint runs.
        /// </summary>
        Graphics g;
        /// <summary>
        /// Last dot created by FillDot; dotlist holds every dot.
        /// </summary>
        QWDot dot;

        private int w = 0;
        private int h = 0;
        /// <summary>
        /// Control center in pixels, halved with integer division in SetRect; every polar position
        /// is an offset from it.
        /// </summary>
        private PointF center = new PointF(0, 0);
        /// <summary>
        /// Square chart area set by SetRect; its width is the outer ring's diameter, and one
        /// seventh of its radius (ra) is the ring spacing every Draw helper uses.
        /// </summary>
        private RectangleF crect = new RectangleF();
        /// <summary>
        /// Ring and spoke pen; the constructor sets its color to linecolor.
        /// </summary>
        private Pen pen = new Pen(Color.Red);
        private SolidBrush brush = new SolidBrush(Color.Red);
        private Color linecolor = new Color();
        private float max = 100;

        /// <summary>
        /// Rows from GetBKData; DefaultView is sorted ascending by zcfield, while data.Rows keeps
        /// the order the service returned.
        /// </summary>
        private DataTable data = new DataTable();
        /// <summary>
        /// Name of the ratio column, chosen by DayCount.
        /// </summary>
        private string zcfield;
        public string newdate;//最新数据日期

        /// <summary>
        /// This control's own handle, captured in the constructor; GetData posts WM_BordNum here.
        /// </summary>
        private IntPtr handle;
        /// <summary>
        /// Parent window handle for WM_AddItem and WM_DrawBar; if no control owns it, PostMessage
        /// returns false and those notices are dropped.
        /// </summary>
        public IntPtr phandle;

        Font myfont = new Font("宋体", 8);
        /// <summary>
        /// Ratios of the first BordNum rows times 100, sorted ascending, so list[0] is the minimum
        /// and the last item the maximum; DrawDot and DrawKD_Y scale against these two ends.
        /// </summary>
        private List<float> list = new List<float>();
        private List<QWDot> dotlist = new List<QWDot>();
        GetData_D getdata;
        #endregion

        #region windows消息
        /// <summary>
        /// Queues the message for the window's WndProc on its UI thread, as user32's PostMessage
        /// does; Mono has no user32, so it goes through the control's own message queue.
        /// </summary>
        public static bool PostMessage(
        IntPtr hWnd, // handle to destination window
        uint Msg, // message
        int wParam, // first message parameter
        int lParam // second message parameter
        )
        {
            // Control.FromHandle finds only handles that belong to a control in this process; any
            // other handle gives null.
            Control target = Control.FromHandle(hWnd);
            if (target == null) return false;
            // BeginInvoke returns at once and runs the delegate later on the target's UI thread,
            // so a worker thread can call this; WndProc then receives the message as if the system
            // had sent it.
            target.BeginInvoke((MethodInvoker)delegate
            {
                // wParam and lParam are widened to IntPtr; WndProc reads the row count back from
                // LParam.
                Message m = Message.Create(hWnd, (int)Msg, (IntPtr)wParam, (IntPtr)lParam);
                target.WindowTarget.OnMessage(ref m);
            });
            return true;
        }
        #endregion

        #region 事件代理
        public delegate void DotClickEvent(object sender, EventArgs e);
        public event DotClickEvent DotClick;
        /// <summary>
        /// Raises DotClick with this control as sender, whereas DotsClick passes the clicked dot.
        /// </summary>
        protected virtual void OnDotClick(EventArgs e)
        {
            if (DotClick != null)
            {
                DotClick(this, e);
            }
        }
        #endregion

        /// <summary>
        /// Matches the two-argument GetData so MarketType can run it asynchronously through
        /// BeginInvoke.
        /// </summary>
        private delegate void GetData_D(int markettype,int daycount);

        private int _viewdate;
        private RemotingService _remoteserver;
        private int _bordnum;
        private int _margin;
        private Color _dotcolor;
        private int _daycount;
        private int _markettype;

        /// <summary>
        /// Setting it reloads synchronously on the caller's thread; BordNum changes only later,
        /// when the posted WM_BordNum is handled.
        /// </summary>
        public int ViewDate
        {
            get
            {
                return _viewdate;
            }
            set
            {
                _viewdate = value;
                GetData(_markettype,_daycount);
            }
        }

        /// <summary>
        /// GetData returns without loading while this is null.
        /// </summary>
        public RemotingService RemoteServer
        {
            get
            {
                return _remoteserver;
                
            }
            set
            {
                _remoteserver = value;
            }
        }

        #region 属性
        /// <summary>
        /// Number of boards drawn. The setter refills list before rebuilding the dots; FillDataList
        /// indexes data.Rows up to this count, so once data has rows it must not exceed the row
        /// count. Values of zero or less are replaced by 8 at paint time.
        /// </summary>
        [Description("板块数量")]
        [Category("QuickWin"), DefaultValue(8)]
        public int BordNum
        {
            get
            {
                return _bordnum;
            }
            set
            {
                _bordnum = value;
                FillDataList();
                FillDot();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Inset in pixels from the shorter side to the outer ring. QWLP_Paint overwrites the field
        /// with the widest label width without calling SetRect, so crect follows that value only
        /// after the next resize or Margin set.
        /// </summary>
        [Description("距边缘距离"), DefaultValue(0)]
        [Category("QuickWin")]
        public int Margin
        {
            get { return this._margin; }
            set
            {
                this._margin = value;
                SetRect();
                FillDot();
                this.Invalidate();
            }
        }

        [Description("点的颜色")]
        [Category("QuickWin"), DefaultValue(typeof(Color), "Red")]
        public Color DotColor
        {
            get { return _dotcolor; }
            set
            {
                // While the stored color's Name is "0", as with the unassigned default, the
                // incoming value is ignored and Red is stored; later assignments store the value
                // unless it equals the current one.
                if (_dotcolor.Name == "0")
                {
                    _dotcolor = Color.Red;
                }
                else
                {
                    if (_dotcolor == value) return;
                    _dotcolor = value;
                }
                // Pushes the color to every dot that exists now; dots created later by FillDot are
                // not touched here.
                for (int a = 0; a < dotlist.Count; a++)
                {
                    dotlist[a].ForeColor = _dotcolor;
                }
            }
        }

        /// <summary>
        /// Maps the period to its ratio column; any value other than 1, 5, 10 or 20 keeps the
        /// previous column. With rows loaded it re-sorts the view and reassigns BordNum, which
        /// rebuilds values and dot labels from the new column without fetching again.
        /// </summary>
        public int DayCount
        {
            get { return _daycount; }
            set
            {
                _daycount = value;
                switch (value)
                {
                    case 1:
                        zcfield = "CurrZLZCRatio";
                        break;
                    case 5:
                        zcfield = "CurrZLZCRatio5";
                        break;
                    case 10:
                        zcfield = "CurrZLZCRatio10";
                        break;
                    case 20:
                        zcfield = "CurrZLZCRatio20";
                        break;
                }
                if (data.Rows.Count == 0) return;
                // Falls back to the one-day column when none was ever chosen, so the sort
                // expression names a column.
                if (zcfield == null) zcfield = "CurrZLZCRatio";
                data.DefaultView.Sort = zcfield + " Asc";
                BordNum = data.Rows.Count;
            }
        }

        public int MarketType
        {
            get { return _markettype; }
            set
            {
                _markettype = value;
                // Runs GetData on a thread-pool thread with no completion callback; the setter
                // returns before the fetch ends, and results reach the UI only through the posted
                // messages.
                getdata.BeginInvoke(_markettype, _daycount, null, null);
            }
        }
        #endregion

        #region 方法

        #region public
        /// <summary>
        /// Rebuilds list from the current data. Example: ratios 0.12, -0.05 and 0.3 give list -5,
        /// 12, 30.
        /// </summary>
        public void FillDataList()
        {
            list.Clear();
            if (data.Rows.Count == 0) return;
            //把数据加载到数组里面
            for (int a = 0; a < _bordnum; a++)
            {
                // Reads data.Rows, not the sorted view; after the Sort below the values line up
                // with DefaultView only when every row is taken.
                list.Add(Convert.ToSingle(data.Rows[a][zcfield]) * 100);
            }
            //按数据值升序排序
            list.Sort();

            this.Invalidate();//刷新
        }

        /// <summary> 
        /// 加载数据
        /// </summary>
        private void GetData(int daycount)
        {
            if (daycount == 0) return;
            data = this._remoteserver.GetLevel2DeepToDig().GetBKData(Convert.ToByte(_markettype), ViewDate, daycount);
            data.DefaultView.Sort = zcfield + " Asc";
            BordNum = data.Rows.Count;
        }

        /// <summary> 
        /// 加载数据
        /// </summary>
        private void GetData(int markettype,int daycount)
        {
            // Zero days means nothing to load.
            if (daycount == 0) return;
            if (this._remoteserver == null) return;
            // Asks for ViewDate. newdate below reports the date of the rows
            // actually returned.
            data = this._remoteserver.GetLevel2DeepToDig().GetBKData(Convert.ToByte(_markettype), _viewdate, daycount);
            // Sorted here so the view is already ordered when FillDot reads it after WM_BordNum is
            // handled on the UI thread.
            data.DefaultView.Sort = zcfield + " Asc";

            // WndProc assigns this row count to BordNum on the UI thread, which refills the values
            // and dots.
            QWLP.PostMessage(handle, WM_BordNum, 0, data.Rows.Count);
            // Notices for the parent window; this class's WndProc does not handle these two
            // messages.
            QWLP.PostMessage(phandle, WM_AddItem, 0, 0);
            QWLP.PostMessage(phandle, WM_DrawBar, 0, 0);
            if (data.Rows.Count > 0)
            {
                newdate = Functions.Convert(Convert.ToInt32(data.Rows[0]["TradeDate"]), "-");
            }
        }
        #endregion

        #region private
        /// <summary>
        /// Brings dotlist to exactly BordNum controls, then resets each dot and copies its label
        /// data from the sorted view. Positions set here are placeholders and the dots are hidden;
        /// DrawDot places and shows them on the next paint.
        /// </summary>
        private void FillDot()
        {
            /*给数据点调整大小和位置*/

            //增加点
            int a;
            if (dotlist.Count >= _bordnum)
            {
                //多出来的删掉
                a = dotlist.Count;
                // Removes from the end, disposing each control so it also leaves this control.
                for (; a > _bordnum; a--)
                {
                    dotlist[a - 1].Dispose();
                    dotlist.RemoveAt(a - 1);
                }
            }
            else
            {
                a = dotlist.Count;
                for (; a < _bordnum; a++)
                {
                    dot = new QWDot();
                    // Setting Parent adds the dot to this control's Controls, so it is drawn over
                    // the chart.
                    dot.Parent = this;
                    dotlist.Add(dot);
                }
            }
            //重定位点
            for (a = 0; a < _bordnum; a++)
            {
                // Any failure, such as an index past the view's rows, silently skips the rest of
                // that dot.
                try
                {
                    dotlist[a].Visible = false;
                    dotlist[a].Width = 8;
                    dotlist[a].Height = 8;
                    dotlist[a].Left = a * 8;
                    dotlist[a].Top = a * 5;
                    // Label data is copied only once data has rows; otherwise each dot keeps what
                    // it had.
                    if (data.DefaultView.Count > 0)
                    {
                        float aa = (float)Convert.ToDouble(data.DefaultView[a][zcfield]);
                        aa *= 100;
                        // Hint is the board name, a carriage return, the 占盘比 label and the
                        // percent; for example ratio 0.125 shows as 12.5%.
                        dotlist[a].Hint = data.DefaultView[a]["BKName"].ToString() + "\r占盘比:" + aa.ToString() + "%";
                        dotlist[a].Tag = data.DefaultView[a]["BKCode"].ToString();
                        dotlist[a].BKName = data.DefaultView[a]["BKName"].ToString();
                        // ShortName keeps at most four characters; DrawText draws it and
                        // GetMaxWidth measures it.
                        if (dotlist[a].BKName.Length > 4)
                            dotlist[a].ShortName = dotlist[a].BKName.Substring(0,4);
                        else
                            dotlist[a].ShortName = dotlist[a].BKName;
                    }
                    // Removing before adding keeps one handler per dot, since FillDot runs on
                    // every resize and BordNum change.
                    dotlist[a].Click -= new EventHandler(DotsClick);
                    dotlist[a].Click += new EventHandler(DotsClick);
                }
                catch
                {

                }
            }
        }
        /// <summary> 
        /// 刷新点击标志
        /// </summary>
        private void DotRefresh()
        {
            // Reassigns each Hint to itself; the value does not change, so any visible effect
            // comes from QWDot's Hint setter.
            foreach (QWDot a in dotlist)
            {
                a.Hint = a.Hint;
            }
        }

        /// <summary>
        /// Forwards the click with the dot as sender, so handlers can read its Tag (BKCode) or
        /// BKName; dots are refreshed only when a handler is attached.
        /// </summary>
        private void DotsClick(object sender, EventArgs e)
        {
            if (DotClick != null)
            {
                DotClick(sender, e);
                DotRefresh();
            }
        }
        /// <summary>
        /// Finds the longest ShortName among the first BordNum dots (the first wins ties) and
        /// measures it in this.Font with the paint Graphics; returns 0 when there are no dots or
        /// measuring fails, e.g. before any Paint has set g.
        /// </summary>
        private float GetMaxWidth()
        {
            float MaxWidth = 0;
            int len = 0;
            int MaxIndex = 0;
            if (dotlist.Count == 0) return 0;

            for (int a = 0; a < _bordnum ; a++)
            {
                try
                {
                    // A dot whose ShortName is null throws here and is skipped by the catch.
                    if (len < dotlist[a].ShortName.ToString().Length)
                    {
                        len = dotlist[a].ShortName.ToString().Length;
                        MaxIndex = a;
                    }
                }
                catch
                {

                }
            }
            try
            {
                SizeF size = g.MeasureString(dotlist[MaxIndex].ShortName.ToString(), this.Font);
                return size.Width;
            }
            catch
            {
                return 0;
            }

        }

        //绘制大圆
        private void DrawCircle()
        {
            g.DrawEllipse(pen, crect);
            RectangleF rect = new RectangleF();
            float ra = 0;

            // ra is one seventh of the outer radius. Example: crect width 280 gives ra 20, so the
            // rings have radii 140, 120, 100, 80, 60, 40, 20 and 0.
            ra = crect.Width / 7 / 2;

            for (int a = 1; a < 8; a++)
            {
                rect.X = crect.X + a * ra;
                rect.Y = crect.Y + a * ra;
                rect.Width = crect.Width - 2 * a * ra;
                rect.Height = crect.Height - 2 * a * ra;
                // Ring 3 has radius 7ra - 3ra = 4ra, the zero line: DrawDot puts values at or
                // below 0 inside it and positive values outside, and DrawKD_Y labels it 0.
                if (a == 3)
                {
                    g.DrawEllipse(new Pen(Color.Green), rect);
                }
                else
                {
                    g.DrawEllipse(pen, rect);
                }

            }
        }

        //绘制节点
        private void DrawDot()
        {
            Random r = new Random();
            const float pi = 2.0f * (float)System.Math.PI;
            float degree = pi / _bordnum;
            float ra1 = 0;
            float ra2 = 0;

            ra1 = crect.Width / 7 / 2;

            for (int a = 0; a < _bordnum ; a++)
            {

                if (dotlist.Count > 0)
                {
                    // With no values it returns before showing any dot, so they stay hidden as
                    // FillDot left them.
                    if (list.Count == 0) return;
                    if (list[a] <= 0)
                    {
                        // Negative side maps linearly from the minimum list[0] at the center to 0
                        // at 4ra; e.g. minimum -8, value -2, ra 20 gives 80 × (1 - 0.25) = 60.
                        ra2 = 4 * ra1 * (float)(1 - Math.Abs(list[a] / list[0]));

                    }
                    else
                    {
                        // Positive side maps just above 0 to 4ra+4 and the maximum to 7ra+4; e.g.
                        // ra 20, maximum 30, value 15 gives 60 × 0.5 + 4 + 80 = 114.
                        ra2 = 3 * ra1 * (list[a] / list[list.Count - 1]) + 4 + 4 * ra1;
                    }

                    // Clamps to the outer radius, so the maximum, at 7ra+4, lands on the rim.
                    if (ra2 > crect.Width / 2)
                        ra2 = crect.Width / 2;

                    // The angle starts at π/2, so dot 0 sits straight above the center, and as a
                    // grows the dots run clockwise on screen (with 4 boards: top, right, bottom,
                    // left). The -4 centers the 8-pixel dot on its point.
                    dotlist[a].Left = Convert.ToInt32(center.X - ra2 * Math.Cos(a * degree + Math.PI / 2)) - 4; ;
                    dotlist[a].Top = Convert.ToInt32(center.Y - ra2 * Math.Sin(a * degree + Math.PI / 2)) - 4;
                    dotlist[a].Visible = true;
                }
            }
        }

        //绘制文本
        private void DrawText()
        {
            float pi = 2.0f * (float)System.Math.PI;
            float degree = pi / _bordnum;
            float radius = crect.Width / 2;

            float a = 0;
            float b = 0;
            SizeF size = new SizeF();
            if (dotlist.Count == 0) return;



            for (int i = 0; i < this._bordnum ; i++)
            {
                // Labels use the same angles as the dots, at the rim radius.
                a = center.X - radius * (float)Math.Cos(i * degree + Math.PI / 2);
                b = center.Y - radius * (float)Math.Sin(i * degree + Math.PI / 2);
                size = g.MeasureString(dotlist[i].ShortName.ToString(), this.Font);
                // Text is anchored at its top-left corner, so points left of or above the center
                // are shifted by the text width or height to keep the label outside the circle.
                if (a < this.center.X) a -= (size.Width);
                if (b < this.center.Y) b -= (size.Height);
                g.DrawString(dotlist[i].ShortName.ToString(), this.Font, new SolidBrush(Color.Yellow), a, b);
            }
        }

        //绘制径向平分线
        private void DrawLine()
        {
            // Each spoke step is 360/BordNum degrees.
            float degree = 360f / _bordnum;
            g.TranslateTransform(center.X, center.Y);
            // Moving the origin to the center and rotating 90° first points +x straight down (GDI+
            // y grows downward); each later RotateTransform adds to the rotation, and every spoke
            // is drawn along +x out to the rim.
            g.RotateTransform(90);
            for (int a = 0; a < _bordnum; a++)
            {
                g.RotateTransform(degree);
                g.DrawLine(pen, 0, 0, crect.Width / 2, 0);
            }
            // Needed because the later helpers draw in untransformed control coordinates.
            g.ResetTransform();
        }

        //绘制刻度
        private void DrawKD()
        {
            float ra = crect.Width / 7 / 2;
            float dy = g.MeasureString("a", this.Font).Height;

            float des;
            float curent = 0;

            if (list.Count == 0) return;
            if (list[0] < 0)
            {
                des = (float)list[0] / 4;
                g.DrawString(des.ToString("0.##"), Font, new SolidBrush(Color.Yellow), center.X + 3 * ra, center.Y - dy);
                curent = 2 * des;
                g.DrawString(curent.ToString("0.##"), Font, new SolidBrush(Color.Yellow), center.X + 2 * ra, center.Y);
                curent = 3 * des;
                g.DrawString(curent.ToString("0.##"), Font, new SolidBrush(Color.Yellow), center.X + 1 * ra, center.Y - dy);
            }
            if (list[list.Count - 1] >= 0)
            {
                des = (float)list[list.Count - 1] / 4;
                curent = 1 * des;
                g.DrawString(curent.ToString("0.##"), Font, new SolidBrush(Color.Yellow), center.X + 5 * ra, center.Y - dy);
                curent = 2 * des;
                g.DrawString(curent.ToString("0.##"), Font, new SolidBrush(Color.Yellow), center.X + 6 * ra, center.Y);
                curent = (float)list[list.Count - 1];
                g.DrawString(curent.ToString("0.##"), Font, new SolidBrush(Color.Yellow), center.X + 7 * ra, center.Y - dy);
            }
            if (list[list.Count - 1] < 0)
            {
                g.DrawString("20", Font, new SolidBrush(Color.Yellow), center.X + 5 * ra, center.Y - dy);
                g.DrawString("40", Font, new SolidBrush(Color.Yellow), center.X + 6 * ra, center.Y);
                g.DrawString("100", Font, new SolidBrush(Color.Yellow), center.X + 7 * ra, center.Y - dy);
            }

            g.DrawString("0", Font, new SolidBrush(Color.Yellow), center.X + 4 * ra, center.Y);

        }

        /// <summary>
        /// Writes scale values up the vertical axis above the center at each ring, following
        /// DrawDot's mapping: min/4, min/2 and 3·min/4 at 3ra, 2ra and ra; max/3, 2·max/3 and max
        /// at 5ra, 6ra and 7ra; 0 at 4ra. Example: min -8, max 30, ra 20 gives -2, -4, -6 at 60,
        /// 40, 20 px above the center, 10, 20, 30 at 100, 120, 140, and 0 at 80.
        /// </summary>
        private void DrawKD_Y()
        {
            float ra = crect.Width / 7 / 2;
            float x = 0;
            float des;
            float curent = 0;

            if (list.Count == 0) return;
            // Negative labels appear only when the minimum is below zero.
            if (list[0] < 0)
            {
                des = (float)list[0] / 4;
                g.DrawString(des.ToString("0.##"), myfont, new SolidBrush(Color.Yellow), center.X - x, center.Y - 3 * ra);
                curent = 2 * des;
                g.DrawString(curent.ToString("0.##"), myfont, new SolidBrush(Color.Yellow), center.X - x, center.Y - 2 * ra);
                curent = 3 * des;
                g.DrawString(curent.ToString("0.##"), myfont, new SolidBrush(Color.Yellow), center.X - x, center.Y - 1 * ra);
            }
            if (list[list.Count - 1] >= 0)
            {
                des = (float)list[list.Count - 1] / 3;
                curent = 1 * des;
                g.DrawString(curent.ToString("0.##"), myfont, new SolidBrush(Color.Yellow), center.X - x, center.Y - 5 * ra);
                curent = 2 * des;
                g.DrawString(curent.ToString("0.##"), myfont, new SolidBrush(Color.Yellow), center.X - x, center.Y - 6 * ra);
                curent = (float)list[list.Count - 1];
                g.DrawString(curent.ToString("0.##"), myfont, new SolidBrush(Color.Yellow), center.X - x, center.Y - 7 * ra);
            }
            // When even the maximum is negative, the outer rings get the fixed labels 20, 40 and
            // 100 instead of derived values.
            if (list[list.Count - 1] < 0)
            {
                g.DrawString("20", myfont, new SolidBrush(Color.Yellow), center.X - x, center.Y - 5 * ra);
                g.DrawString("40", myfont, new SolidBrush(Color.Yellow), center.X - x, center.Y - 6 * ra);
                g.DrawString("100", myfont, new SolidBrush(Color.Yellow), center.X - x, center.Y - 7 * ra);
            }

            g.DrawString("0", this.Font, new SolidBrush(Color.Yellow), center.X - x, center.Y - 4 * ra);

        }

        //设置Rect
        private void SetRect()
        {
            // Fits a square on the shorter side, inset by _margin on every side, centered in the
            // control. Example: 582×478 with margin 40 gives center (291, 239), X 92, Y 40 and
            // side 239 + 239 - 80 = 398.
            w = this.Width;
            h = this.Height;

            center.X = w / 2;
            center.Y = h / 2;

            if (w > h)
            {
                crect.X = this.center.X - h / 2 + _margin;
                crect.Y = this.center.Y - h / 2 + _margin;
                crect.Width = this.center.Y + h / 2 - 2 * _margin;
                crect.Height = this.center.Y + h / 2 - 2 * _margin;
            }
            else
            {
                crect.X = center.X - w / 2 + _margin;
                crect.Y = center.Y - w / 2 + _margin;
                crect.Width = center.X + w / 2 - 2 * _margin;
                crect.Height = center.X + w / 2 - 2 * _margin;
            }
        }
        #endregion


        #endregion

        #region 事件

        #region protected
        /// <summary>
        /// WM_BordNum applies the posted row count to BordNum, and WM_DrawLP reloads synchronously
        /// on the UI thread; every message, handled or not, still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_BordNum)
            {
                this.BordNum = m.LParam.ToInt32();
            }
            else
            if (m.Msg == WM_DrawLP)
            {
                this.GetData(_markettype,_daycount);
            }
            base.WndProc(ref m);
        }
        #endregion

        #region private
        /// <summary>
        /// Recomputes the chart square and resets the dots, which hides them until the next Paint
        /// runs DrawDot.
        /// </summary>
        private void QWLP_Resize(object sender, EventArgs e)
        {
            SetRect();
            FillDot();
            this.Invalidate();
        }

        private void QWLP_Paint(object sender, PaintEventArgs e)
        {
            // A board count of zero or less becomes 8 before drawing, without refilling list or
            // the dots.
            if (_bordnum <= 0) _bordnum = 8;

            g = e.Graphics;

            // Order matters: the margin is measured first and the dots are placed after rings and
            // spokes. Any exception silently stops the remaining steps of this paint.
            try
            {
                // The widest label width becomes the margin so labels fit around the rim; set on
                // the field, it moves crect only when SetRect runs again.
                _margin = Convert.ToInt32(GetMaxWidth());
                DrawCircle();
                DrawLine();
                DrawDot();
                DrawText();
                DrawKD_Y();
            }
            catch
            {

            }

        }
        #endregion

        #endregion
    }
}
