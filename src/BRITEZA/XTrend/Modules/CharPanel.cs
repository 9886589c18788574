/*
 * Lays out a left-to-right chain of ChartItem controls under a docked title label, spacing them
 * evenly, drawing connector lines with arrowheads between neighbours and placing an InfoCircle at
 * each connector midpoint. SidePoints keeps four edge points indexed by OutPointDirect. ChartGrid
 * shows strategy results: assigning GuidID starts an async Canal request whose callback parses
 * binary rows into items, and the completion step fills the grid with AddItems and invalidates the
 * parent so the connectors repaint. A one-minute timer re-assigns GuidID according to GuidLevel. A
 * ten-second timer asks the IQuickWin service for quotes, and FillRealData writes the answers back
 * by row position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Item order in _chartitems is both the layout order and the connection order, and item 1 also
    /// anchors the panel's top and bottom out points and the vertical line.
    /// </summary>
    public class CharPanel : ChartBase
    {
        #region 初始化
        private string _titletext;
        private Label lb_title;//主标题    

        private List<ChartItem> _chartitems= new List<ChartItem>();
        /// <summary>
        /// Items sit at this Top and lose this plus 10 pixels of height, so a 150-pixel panel gives
        /// 100-pixel items.
        /// </summary>
        private int _titleheight = 40;
        /// <summary>
        /// Margin kept free at both the left and right edges during layout.
        /// </summary>
        private int _edgedistance = 20;
        private Color _contactlinecolor = Color.FromArgb(222, 165, 0);
        private Color _arrowcolor = Color.White;
        /// <summary>
        /// DrawLine draws a vertical line only for l_bottom and l_top; any other value draws none.
        /// </summary>
        private LineDirect _linedirect = LineDirect.l_bottom;
        private IContainer components = null;
        public CharPanel()
        {
            // lb_title is created inside InitializeComponent, so its height can only be set after
            // that call.
            InitializeComponent();
            // Double buffering keeps the connector lines from flickering, since they are redrawn
            // on every paint.
            this.DoubleBuffered = true;
            _chartitems = new List<ChartItem>();
            lb_title.Height = _titleheight;
        } 
        #endregion

        #region 属性
        /// <summary>
        /// Both colour setters invalidate so the connectors and arrows repaint in the new colour.
        /// </summary>
        public Color ContactLineColor
        {
            set { _contactlinecolor = value; this.Invalidate(); }
            get { return _contactlinecolor; }
        }
        public Color ArrowColor
        {
            set { _arrowcolor = value; this.Invalidate(); }
            get { return _arrowcolor; }
        }
        /// <summary>
        /// The title also chooses the InfoCircle texts, but circles are only rebuilt in DrawCircle
        /// (from Refresh or AddChartItem), so a new title shows in the circles after the next
        /// rebuild.
        /// </summary>
        public  string TitleText 
        {
            set { _titletext = value; lb_title.Text = value; }  
            get { return _titletext; }
        }
        /// <summary>
        /// No invalidate here; a new direction is drawn at the next paint.
        /// </summary>
        public LineDirect LineDirect
        {
            set { _linedirect = value; }
            get { return _linedirect; }
        }
        /// <summary>
        /// Returns the grid of the item at that list position; the List indexer throws for an
        /// out-of-range index.
        /// </summary>
        public ChartGrid this[int index]
        {
            get { return _chartitems[index].GridView;}
        }

        #endregion

        #region 方法重写

        protected override void OnPaint(PaintEventArgs e)
        {
            // Connectors need a pair of items; with fewer, nothing custom is drawn and base
            // painting is skipped too.
            if (_chartitems.Count < 2) return;
            //绘制指标之间的连接线
            for (int i = 0; i < _chartitems.Count - 1; i++)
            {
                // Both ends are converted into panel coordinates: the right out point of the left
                // item and the left out point of the right item.
                Point pl = _chartitems[i].PointToParent(_chartitems[i].OutPoints[OutPointDirect.p_right], this);
                Point pr = _chartitems[i + 1].PointToParent(_chartitems[i + 1].OutPoints[OutPointDirect.p_left], this);

                // When the two items have different parents the line stays horizontal at the left
                // item's height and stops at the right item's X.
                if (_chartitems[i].Parent != _chartitems[i + 1].Parent)
                {
                    e.Graphics.DrawLine(new Pen(_contactlinecolor), pl, new Point(pr.X,pl.Y));//绘制指标之间的连接线
                }
                else
                {
                    e.Graphics.DrawLine(new Pen(_contactlinecolor), pl, pr);
                }
                
                // The 10x10 box ends at the connector's end, so pr = (300, 80) gives box (290, 75,
                // 10, 10) with the arrow tip at (300, 80).
                DrawArrow(e.Graphics, new Rectangle(pr.X - 10, pr.Y - 5, 10, 10));//绘制箭头
                // Draws from the panel's top or bottom out point to item 1; it runs inside the
                // loop, so the same line is drawn once per pair.
                DrawLine(e.Graphics);
            }
            base.OnPaint(e);
        }
        protected override void OnResize(EventArgs e)
        {
            // A zero width would give negative spacing in AjustItemPosition, so layout waits for a
            // real size.
            if (this.Width == 0) return;
            Refresh();
        }
        /// <summary>
        /// 为子定位采集出入口Point
        /// </summary>
        public override void SetRect()
        {
            // The panel's own out points follow its children so outer connectors line up with the
            // inner chain.
            base.SetRect();
            if (_chartitems.Count < 2) return;
            //设置左右的位置，处理被遮盖的位置      
            Point p = _chartitems[0].PointToParent(_chartitems[0].OutPoints[OutPointDirect.p_left], this);
            // Left and right points take the first item's left connector height and sit on the
            // panel edges.
            OutPoints[OutPointDirect.p_left] = new Point(0, p.Y);
            OutPoints[OutPointDirect.p_right] = new Point(this.Width, p.Y);
            //设置上下的位置，处理被遮盖的位置  
            p = _chartitems[1].PointToParent(_chartitems[1].OutPoints[OutPointDirect.p_top], this);
            // Top and bottom points take item 1's top connector X and sit on the panel edges.
            OutPoints[OutPointDirect.p_top] = new Point(p.X, 0);
            OutPoints[OutPointDirect.p_bottom] = new Point(p.X,this.Height);
            this.Invalidate();
        }     
        public override void Refresh()
        {
            // Order matters: items are laid out first, then circles are rebuilt from the new
            // positions, and only expanded items are refreshed again.
            base.Refresh();
            AjustItemPosition();
            this.Invalidate();
            DrawCircle();
            foreach (ChartItem ci in _chartitems)
            {
                if (ci.WindowStyle == WindowStates.ws_expand)
                {
                    ci.Refresh();
                }
            }
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// Spreads the items across the width: the free space (width minus item widths minus both
        /// margins) is split evenly between neighbours with integer division. Example: width 754,
        /// three items 200 wide: dist = (754 - 600 - 40) / 2 = 57, giving Left values 20, 277 and
        /// 534, so the last ends at 734.
        /// </summary>
        private void AjustItemPosition()
        {
            if (_chartitems == null || _chartitems.Count == 0) return; 
            //设置各个项目的位置
            int totalwidth = 0;//总宽
            foreach (ChartItem ci in _chartitems)
            {
                totalwidth += ci.Width;
                // Every item is resized to the current panel height before its width is summed.
                SetItemHeight(ci);
                ci.Refresh();
            }
            if (_chartitems.Count == 1)
            {
                // A single item gets Left = (Width - 40) / 2, for example 357 for a 754-pixel
                // panel.
                _chartitems[0].Left = (this.Width - _edgedistance * 2) / 2;
                // SourceLocation records the laid-out position after each move.
                _chartitems[0].SourceLocation = _chartitems[0].Location;
            }
            else
            {
                int dist = 0;//间距
                dist = this.Width - totalwidth - _edgedistance * 2;
                dist /= _chartitems.Count - 1;
                totalwidth = 0;
                for (int i = 0; i < _chartitems.Count; i++)
                {
                    _chartitems[i].Left = _edgedistance + i * dist + totalwidth;
                    _chartitems[i].SourceLocation = _chartitems[i].Location;
                    totalwidth += _chartitems[i].Width;
                }
            }
        }
        private void SetItemHeight(ChartItem value)
        {
            // Example: panel height 150 minus title 40 minus 10 gives 100.
            value.Height = this.Height - _titleheight - 10;
        }
        /// <summary>
        /// 箭头绘制
        /// </summary>
        /// <param name="rect"></param>
        private void DrawArrow(Graphics g, Rectangle rect)
        {
            // Four points make a notched arrowhead: back corners at top-left and bottom-left, tip
            // at right-middle, and a notch 2 pixels in from the left middle.
            Point[] p = new Point[4];
            p[0] = new Point(rect.Left, rect.Top);
            p[1] = new Point(rect.Right, rect.Top + rect.Height / 2);
            p[2] = new Point(rect.Left, rect.Bottom);
            p[3] = new Point(rect.Left + 2, rect.Top + rect.Height / 2);            
            g.FillPolygon(new SolidBrush(_arrowcolor), p);
        }
        /// <summary>
        /// 绘制圆
        /// </summary>
        private void DrawCircle()
        {
            if (_chartitems.Count < 2) return;
            ClearItem<InfoCircle>();//清除原来的信息指示圈
            // One circle per adjacent pair, so n items get n - 1 circles.
            for (int i = 0; i < _chartitems.Count - 1; i++)
            {
                Point pl = _chartitems[i].PointToParent(_chartitems[i ].OutPoints[OutPointDirect.p_right], this);
                Point pr = _chartitems[i+1].PointToParent(_chartitems[i+1].OutPoints[OutPointDirect.p_left], this);
                // The circle sits at the connector's horizontal midpoint at the left point's
                // height; pl = (220, 80) and pr = (277, 80) give (248, 80).
                InfoCircle ic = new InfoCircle(new Point(pl.X + (pr.X - pl.X) / 2, pl.Y), 6, this);
                SetInfoText(ic, i);
            }
        }

        private void SetInfoText(InfoCircle circle, int index)
        {
            string str = "";
            // The title is compared with three fixed titles; any other title, including null, uses
            // the last branch.
            if (_titletext == "凤凰涅槃")//凤凰涅槃
            {
                // Only connector indexes 0 and 1 get text; any later index gets an empty string.
                if (index == 0) str = "实时筛选涨幅达到5%以上的股票";
                else if (index == 1) str = "盘中14:50筛选涨幅达到5%以上的股票";
                circle.InfoText = str;
            }
            else if (_titletext == "势不可挡")//势不可挡
            {
                if (index == 0) str = "实时筛选k线穿3线，涨幅达到5%,虚拟成交量大于昨天2倍的股票";
                else if (index == 1) str = "盘中14:50筛选k线穿3线，涨幅达到5%,虚拟成交量大于昨天2倍的股票";
                circle.InfoText = str;
            }
            else if (_titletext == "飞龙在天")//飞龙在天
            {
                if (index == 0) str = "实时筛选三天连续缩量上涨，且涨幅较大、控盘明显的股票";
                else if (index == 1) str = "盘中14:50筛选三天连续缩量上涨，且涨幅较大、控盘明显的股票";
                circle.InfoText = str;
            }
            else
            {
                if (index == 0) str = "实时筛选今天涨幅较大，有启动趋势的股票";
                else if (index == 1) str = "盘中14:50筛选今天涨幅较大，有启动趋势的股票";
                circle.InfoText = str;
            }
            
        }
        private void DrawLine(Graphics g)
        {
            Point p;
            // The line ends at the horizontal centre of item 1's bottom or top edge, so at least
            // two items must exist when this runs.
            if (_linedirect == LineDirect.l_bottom)
            {
                p = new Point(_chartitems[1].Left + _chartitems[1].Width / 2, _chartitems[1].Bottom);
                g.DrawLine(new Pen(_contactlinecolor), OutPoints[OutPointDirect.p_bottom], p);
            }
            else if (_linedirect == LineDirect.l_top)
            {
                p = new Point(_chartitems[1].Left + _chartitems[1].Width / 2, _chartitems[1].Top);
                g.DrawLine(new Pen(_contactlinecolor), OutPoints[OutPointDirect.p_top], p);
            }
        }
        #endregion

        #region 对外方法
        /// <summary>
        /// 增加X图控件
        /// </summary>
        /// <param name="value"></param>
        public void AddChartItem(ChartItem value)
        {
            // The horizontal position is not set here; it comes from AjustItemPosition on the next
            // Refresh.
            _chartitems.Add(value);
            value.SourceParent = this;
            value.Parent = this;
            // Placing the item at the title height keeps it under the docked label.
            value.Top = _titleheight;
            SetItemHeight(value);
            this.Invalidate();
            // Circles are rebuilt so a newly added pair gets its indicator at once.
            DrawCircle();
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Releases the designer container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built title label docked at the top with a 40-pixel height, matching
        /// _titleheight.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_title = new Label();
            this.SuspendLayout();
            // 
            // lb_title
            // 
            this.lb_title.BackColor = Color.Transparent;
            this.lb_title.Dock = DockStyle.Top;
            this.lb_title.Font = new Font("华文新魏", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lb_title.ForeColor = Color.FromArgb(250, 180, 83);
            this.lb_title.Location = new Point(0, 0);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new Size(754, 40);
            this.lb_title.TabIndex = 0;
            this.lb_title.Text = "低位反转";
            this.lb_title.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CharPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lb_title);
            this.Name = "CharPanel";
            this.Size = new Size(754, 150);
            this.ResumeLayout(false);
        }
        #endregion
        
    }

    /// <summary>
    /// 周边出入口定义
    /// </summary>
    public class SidePoints
    {
        /// <summary>
        /// Slots are indexed by the enum's integer value, so only values 0 to 3 fit the four
        /// entries.
        /// </summary>
        private Point[] _outpoints = new Point[4];
        public SidePoints(Rectangle rect)
        {
            // For rect (0, 0, 320, 371): left (0, 40), top (160, 0), right (320, 40), bottom (320,
            // 371), the lower-right corner.
            _outpoints[(int)OutPointDirect.p_left] = new Point(0, rect.Top + 40);//标题头部的高度       
            _outpoints[(int)OutPointDirect.p_top] = new Point(rect.Width / 2, 0);
            _outpoints[(int)OutPointDirect.p_right] = new Point(rect.Width, rect.Top + 40);//标题头部的高度
            _outpoints[(int)OutPointDirect.p_bottom] = new Point(rect.Width, rect.Height);
        }
        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="opd"></param>
        /// <returns></returns>
        [Browsable(false)]
        public Point this[OutPointDirect opd]
        {
            set { _outpoints[(int)opd] = value; }
            get { return _outpoints[(int)opd]; }
        }
        /// <summary>
        /// Copies into the caller's array, which needs room for at least four points; ref does not
        /// replace it.
        /// </summary>
        public void CopyToArray(ref Point[] ps)
        {
            _outpoints.CopyTo(ps, 0);
        }
        /// <summary>
        /// The source array may hold at most four points, or Array.CopyTo throws.
        /// </summary>
        public void CopyFromArray(Point[] ps)
        {
            ps.CopyTo(_outpoints, 0);
        }

    }

    /// <summary>
    /// Grid控价
    /// </summary>
    public class ChartGrid : ChartBase
    {
        #region 初始化
        DataGridView sGrid ;
        private System.Windows.Forms.Timer canaltimer;
        private System.Windows.Forms.Timer r_timer;
        private DataGridViewTextBoxColumn col_no;
        private DataGridViewTextBoxColumn col_name;
        private DataGridViewTextBoxColumn col_code;
        private DataGridViewTextBoxColumn col_time;
        private DataGridViewTextBoxColumn col_type;
        private DataGridViewTextBoxColumn col_inprice;
        private DataGridViewTextBoxColumn col_nowprice;
        private DataGridViewTextBoxColumn col_zf;
        private DataGridViewTextBoxColumn col_totalv;
        private DataGridViewTextBoxColumn col_lb;
        private DataGridViewTextBoxColumn col_exchange;
        private IContainer components = null;
        
        /// <summary>
        /// Filled by OnCanalResponsed during the async work and read by AddItems in the completion
        /// step.
        /// </summary>
        StrategyItem[] items;
        private string _allvisiblecolstr;
        private Color _bcolor = Color.FromArgb(73, 92, 109);
        private Color _altercolor = Color.FromArgb(56, 75, 92);
        /// <summary>
        /// -1 means no formula is selected; the GuidID setter ignores that value.
        /// </summary>
        private int _guidid = -1;
        private string _visiblecolstr = string.Empty;
        /// <summary>
        /// Snapshot of the last parsed rows, exposed through ItemList.
        /// </summary>
        List<StrategyItem> _itemlist = new List<StrategyItem>();

        public ChartGrid()
        {
            InitializeComponent();
            // Init needs sGrid, which exists only after InitializeComponent.
            Init();
        }
        #endregion

        #region 属性
        private Color _linecolor = Color.FromArgb(135, 93, 7);
        private Services.IQuickWin quickWin = null;
        private LinkController linkController = null;
        public Services.IQuickWin QWService
        {
            get { return quickWin; }
            set { quickWin = value; }
        }
        public LinkController LinkController
        {
            get { return linkController; }
            set { linkController = value; }
        }
        /// <summary>
        /// 初始化Gird控件，设置颜色
        /// </summary>
        private void Init()
        {
            // Also re-run by the BColor and AlterColor setters so new colours reach the grid.
            sGrid.RowsDefaultCellStyle.BackColor = _bcolor;
            sGrid.ColumnHeadersDefaultCellStyle.BackColor = _bcolor;
            sGrid.GridColor = _bcolor;
            sGrid.BackgroundColor = _bcolor;
            sGrid.RowsDefaultCellStyle.ForeColor = Color.White;
            sGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.DarkOrange;
            sGrid.AlternatingRowsDefaultCellStyle.BackColor = _altercolor;
        }
        #endregion

        /// <summary>
        /// 发送canal请求，填充GRID控件
        /// </summary>
        /// <param name="FormulaID"></param>
        private void RequestCanalData(int FormulaID)
        {
            // The first delegate runs the request, the second runs when it completes and the third
            // handles errors; the error handler is empty, so a failed request leaves the rows as
            // they were.
            Utility.ExecuteAsync(delegate
            {
                // Asks the view for up to int.MaxValue rows filtered by FORMULAID and CIRCLE=9,
                // sorted by STOCK_CODE ascending; %20 is a URL-encoded space.
                Common.Canal.GetBinaryData (Common.Canal.DataType.Custom, "V_APOLLO_STOCKVALUE", int.MaxValue, "", new string[] {
                        string.Format("FORMULAID-int={0}", FormulaID),
                        string.Format("CIRCLE-int={0}",9),
                    },
                    "STOCK_CODE%20asc", OnCanalResponsed);
            }, delegate
            {
                // Parent is invalidated so the owning panel redraws its connectors around the new
                // rows.
                AddItems();
                Parent.Invalidate();
            }, delegate(Exception ex)
            {
            }, this);
        }

        /// <summary>
        /// canal请求回调函数
        /// </summary>
        /// <param name="reader"></param>
        private void OnCanalResponsed(System.IO.Stream reader)
        {
            // Stream layout: Int64 length, Int32 row count, Int64 reserved, then per row Int32
            // FormulaID, Int32 Circle and two length-prefixed strings.
            System.IO.BinaryReader br = new System.IO.BinaryReader(reader);
            long length = br.ReadInt64();
            int rows = br.ReadInt32();

            // A row count of 0 gives an empty array, and AddItems then leaves the grid empty.
            items = new StrategyItem[rows];

            string stockcode = "";
          
            long reserved = br.ReadInt64();
            for (int titer = 0; titer < rows; titer++)
            {
                items[titer].FormulaID = br.ReadInt32();
                items[titer].Circle = br.ReadInt32();
                items[titer].FormulaValue = br.ReadString();
                stockcode = br.ReadString();
                // The code string packs a one-digit market before a six-character code, so
                // "0123456" gives market 0 and code "123456".
                items[titer].MarkeType = Convert.ToByte(stockcode.Substring(0, 1));
                items[titer].StockCode = stockcode.Substring(1, 6);
                // The display name comes from the static info for that market and code.
                items[titer].StockName = Common.Custom.Data[items[titer].MarkeType].StaticInfoList[items[titer].StockCode].Symbol;
            }
        }
        /// <summary>
        /// 将获取的数据添加到相应的GRIDVIEW中去
        /// </summary>
        private void AddItems()
        {
            // Rows are cleared first; on an empty result the method returns before _itemlist is
            // refreshed, so ItemList keeps the previous rows.
            sGrid.Rows.Clear();
            if (items.Length == 0) return;
            sGrid.Rows.Add(items.Length);

            for (int i = 0; i < sGrid.Rows.Count; i++)
            {
                sGrid.Rows[i].Cells["col_code"].Value = items[i].StockCode;
                sGrid.Rows[i].Cells["col_name"].Value = items[i].StockName;
                sGrid.Rows[i].Cells["col_exchange"].Value = items[i].MarkeType;
                // This preset time is overwritten below by the time parsed from FormulaValue.
                if (GuidLevel == GuidLevel.gl_one)
                {
                    sGrid.Rows[i].Cells["col_time"].Value = "9:15";
                }
                else if (GuidLevel == GuidLevel.gl_three)
                {
                    sGrid.Rows[i].Cells["col_time"].Value = "14:50";
                }

                string[] arrvalue1, arrvalue2;
                string formulavalue = items[i].FormulaValue;
                // FormulaValue is read as "key=time,price,…"; "X=09:35,12.3" gives time "09:35"
                // and entry price "12.30".
                arrvalue1 = formulavalue.Split('=');
                string value = arrvalue1[1];
                arrvalue2= value.Split(',');

                sGrid.Rows[i].Cells["col_time"].Value = arrvalue2[0];
            
                
                float floatinprice = Convert.ToSingle(arrvalue2[1]);
               
                sGrid.Rows[i].Cells["col_inprice"].Value = floatinprice.ToString("0.00");

            }
            //删除ST股票
            ClearInvalidStock();
            // Sorting runs after ST removal; level two sorts by time descending, other levels by
            // code ascending, comparing the stored strings.
            if (GuidLevel == GuidLevel.gl_two)//入选
            {
                sGrid.Sort(col_time, System.ComponentModel.ListSortDirection.Descending);
            }
            else
            {
                sGrid.Sort(col_code, System.ComponentModel.ListSortDirection.Ascending);
            }
            _itemlist.Clear();
            // _itemlist keeps the parsed order, including rows removed from the grid, so its order
            // can differ from the grid rows.
            _itemlist.AddRange(items);
        }
        private void ClearInvalidStock()
        {
            // Walking backwards keeps RemoveAt from shifting rows not yet visited.
            for (int i = sGrid.Rows.Count - 1; i >= 0; i--)
            {
                string s = sGrid.Rows[i].Cells[col_name.Index].Value.ToString();
                // Any name containing "ST" anywhere is removed.
                if ( s.IndexOf("ST") != -1)
                {
                    sGrid.Rows.RemoveAt(i);
                }
            }
        }

        #region 对外方法
        /// <summary>
        /// 隐藏所有列
        /// </summary>
        public void DeVisibleCols()
        {
            foreach (DataGridViewColumn dc in sGrid.Columns)
            {
                dc.Visible = false;
            }
        }
        /// <summary>
        /// 显示所有列
        /// </summary>
        public void ShowAllCols()
        {
            foreach (DataGridViewColumn dc in sGrid.Columns)
            {
                // Every column except the hidden row-number and exchange columns is shown.
                if (dc.Index == col_no.Index || dc.Index == col_exchange.Index)
                {
                    dc.Visible = false;
                }
                else
                    dc.Visible = true;
            }
        }
        public void ShowAllCols(string value)
        {
            // Takes comma-separated column Name values such as "col_code"; entries are not
            // trimmed, and null or empty leaves visibility unchanged.
            if (string.IsNullOrEmpty(value)) return;
            string[] buff = value.Split(',');
            DeVisibleCols();
            foreach (string s in buff)
            {
                sGrid.Columns[s].Visible = true;
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BColor
        {
            set 
            {
                // Re-applies every grid colour through Init, not only the background.
                _bcolor = value;
                Init();
            }
            get { return _bcolor; }
        }
        /// <summary>
        /// 交叉颜色
        /// </summary>
        public Color AlterColor
        {
            set 
            {
                _altercolor = value;
                Init();
            }
            get { return _altercolor; }
        }
        [Browsable(false)]
        public DataGridView DataGrid
        {
            get { return sGrid; }
        }
        [Browsable(false)]
        public int GuidID
        {
            get { return _guidid; }
            set 
            {
                // Any other value, even the current one, starts a new request; canaltimer_Tick
                // reloads by assigning _guidid to itself.
                if (value == -1) return;
                _guidid = value;
                RequestCanalData(value);
            }
        }
        /// <summary>
        /// 显示列
        /// </summary>
        [Browsable(false)]
        public string VsibleColStr
        {
            get { return _visiblecolstr; }
            set 
            {
                // The string is stored even when empty, but only a non-empty value changes which
                // columns show.
                _visiblecolstr = value;
                if (string.IsNullOrEmpty(value)) return;
                string[] buff = value.Split(',');
                DeVisibleCols();
                foreach (string s in buff)
                {
                    sGrid.Columns[s].Visible = true;
                }
            }
        }
        [Browsable(false)]
        public string AllVisibleColStr
        {
            get { return _allvisiblecolstr; }
            // Only stored; nothing here reads it.
            set { _allvisiblecolstr = value; }
        }
        public List<StrategyItem> ItemList
        {
            // Returns the live list, so callers see it change on the next load.
            get { return _itemlist; }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// CELL单元格格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //头和尾都不处理
            if (e.RowIndex == -1) return;
            // Column 0 is col_no, the first column added, so the row number shown is the row index
            // plus 1.
            if (e.ColumnIndex == 0)//处理显示序号
            {
                e.Value = e.RowIndex + 1;
            }
            else if (e.ColumnIndex == col_code.Index ||e.ColumnIndex==col_zf.Index)
            {
                e.CellStyle.ForeColor = Color.Yellow;
            }
        }
        /// <summary>
        /// 单元格双击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            // The row's code and exchange become the current security before jumping to the K-line
            // view, so linkController must be set.
            string stockcode = sGrid.Rows[e.RowIndex].Cells["col_code"].Value.ToString();
            byte exchangeid = Convert.ToByte( sGrid.Rows[e.RowIndex].Cells["col_exchange"].Value);
            Common.Custom.Data.SetCurrent(exchangeid, stockcode);

            linkController.JumpTo(FN.KLine);
        }
        #endregion

        private void sGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                // For row 0 a line is drawn across each cell at y = cell height - 1 measured from
                // the grid top, so a 23-pixel row draws at y 22.
                e.Graphics.DrawLine(new Pen(_linecolor), new Point(e.CellBounds.X, e.CellBounds.Height - 1),
                    new Point(e.CellBounds.X + e.CellBounds.Width, e.CellBounds.Height - 1));
            }
        }

        /// <summary>
        /// Makes the level-three reload happen at most once per control instance.
        /// </summary>
        bool lastpoolloaded = false;
        private void canaltimer_Tick(object sender, EventArgs e)
        {
            if (GuidLevel == GuidLevel.gl_one)
            {
                // Level one reloads on every tick while OrigTime is strictly between 90000 and
                // 93000.
                if( Common.Custom.Data.SED.MarketOverview.OrigTime > 90000 && 
                    Common.Custom.Data.SED.MarketOverview.OrigTime <93000)
                    GuidID = _guidid;
            }
            else if (GuidLevel== GuidLevel.gl_three && !lastpoolloaded)
            {
                // Level three reloads once, after OrigTime passes 145000 and OrigDate equals
                // today's date as converted by Functions.ConvertDateToInt.
                if (Common.Custom.Data.SED.MarketOverview.OrigTime > 145000 &&
                    Common.Custom.Data.SED.MarketOverview.OrigDate == Functions.ConvertDateToInt(DateTime.Now))
                {
                    GuidID = _guidid;
                    lastpoolloaded = true;
                }
            }
            else
                GuidID = _guidid;
        }

        private void r_timer_Tick(object sender, EventArgs e)
        {
            // Runs every 10000 ms; r_timer is enabled by the designer code.
            Request_RData();
        }

        public void SetTimer(bool value)
        {
            // Only the 60000 ms reload timer is switched; the quote timer keeps running.
            canaltimer.Enabled = value;
        }

        #region 请求实时数据
        public void Request_RData()
        {
            // Collapsed items and a missing service skip the request.
            if (WindowStyle == WindowStates.ws_cllaps) return;
            if (quickWin == null) return;
            System.Collections.Generic.List<Data.SecurityData> lists = 
                new List<Data.SecurityData>(sGrid.Rows.Count );
            // Securities are listed in the grid's current row order, which FillRealData relies on.
            for (int i = 0; i < sGrid.Rows.Count; i++)
            {
                Data.SecurityData sd=
                    new Data.SecurityData (Convert.ToByte( sGrid.Rows[i].Cells[col_exchange.Index].Value),
                    sGrid.Rows[i].Cells[col_code.Index].Value.ToString());
                lists.Add(sd);              
            }
            quickWin.Request50060(lists);
        }

        public void FillRealData(Data.StockPickItem[] items)
        {
            // Results are written by position, so items must follow the requested row order and be
            // no longer than the row count.
            for (int m = 0; m < items.Length; m++)
            {
                sGrid.Rows[m].Cells[col_nowprice.Index].Value = items[m].NewPrice.ToString("0.00");
                // Amount is divided by 100 for the 总手 column, so 123456 becomes 1234.56 and shows
                // as "1235".
                float totalvol = items[m].Amount / 100f;
                sGrid.Rows[m].Cells[col_totalv.Index].Value = totalvol.ToString("0");
                sGrid.Rows[m].Cells["col_zf"].Value = GetUpRange(items[m].MarketType, items[m].SecurityID, items[m].NewPrice).ToString("0.00") + "%";
            }
        }

        //计算涨幅
        private float GetUpRange(byte securityExchange, string securityID, float lastprice)
        {
            var sd = new Data.SecurityData(securityExchange, securityID);
            var ssi = Common.Custom.Data[sd.SecurityExchange].StaticInfoList[sd.SecurityID];
            // Percent change from the previous close; a zero close or zero price gives 0. Close 10
            // and price 10.5 give 5, shown as "5.00%".
            return (ssi.PrevClosePx == 0 || lastprice == 0 ? 0 : (lastprice - ssi.PrevClosePx) / ssi.PrevClosePx) * 100;
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// The container also owns both timers, so disposing it stops them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order here fixes col_no at index 0, which sGrid_CellFormatting depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.sGrid = new DataGridView();
            this.canaltimer = new System.Windows.Forms.Timer(this.components);
            this.r_timer = new System.Windows.Forms.Timer(this.components);
            this.col_no = new DataGridViewTextBoxColumn();
            this.col_name = new DataGridViewTextBoxColumn();
            this.col_code = new DataGridViewTextBoxColumn();
            this.col_time = new DataGridViewTextBoxColumn();
            this.col_type = new DataGridViewTextBoxColumn();
            this.col_inprice = new DataGridViewTextBoxColumn();
            this.col_nowprice = new DataGridViewTextBoxColumn();
            this.col_zf = new DataGridViewTextBoxColumn();
            this.col_totalv = new DataGridViewTextBoxColumn();
            this.col_lb = new DataGridViewTextBoxColumn();
            this.col_exchange = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.sGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // sGrid
            // 
            this.sGrid.AllowUserToAddRows = false;
            this.sGrid.AllowUserToDeleteRows = false;
            this.sGrid.AllowUserToResizeColumns = false;
            this.sGrid.AllowUserToResizeRows = false;
            this.sGrid.BorderStyle = BorderStyle.None;
            this.sGrid.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.sGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.sGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.sGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.col_no,
            this.col_name,
            this.col_code,
            this.col_time,
            this.col_type,
            this.col_inprice,
            this.col_nowprice,
            this.col_zf,
            this.col_totalv,
            this.col_lb,
            this.col_exchange});
            this.sGrid.Dock = DockStyle.Fill;
            this.sGrid.EnableHeadersVisualStyles = false;
            this.sGrid.Location = new Point(0, 0);
            this.sGrid.Name = "sGrid";
            this.sGrid.ReadOnly = true;
            this.sGrid.RowHeadersVisible = false;
            this.sGrid.RowTemplate.Height = 23;
            this.sGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.sGrid.Size = new Size(320, 371);
            this.sGrid.TabIndex = 0;
            this.sGrid.CellPainting += new DataGridViewCellPaintingEventHandler(this.sGrid_CellPainting);
            this.sGrid.CellContentDoubleClick += new DataGridViewCellEventHandler(this.sGrid_CellContentDoubleClick);
            this.sGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.sGrid_CellFormatting);
            // 
            // canaltimer
            // 
            this.canaltimer.Interval = 60000;
            this.canaltimer.Tick += new EventHandler(this.canaltimer_Tick);
            // 
            // r_timer
            // 
            this.r_timer.Enabled = true;
            this.r_timer.Interval = 10000;
            this.r_timer.Tick += new EventHandler(this.r_timer_Tick);
            // 
            // col_no
            // 
            this.col_no.HeaderText = "序号";
            this.col_no.Name = "col_no";
            this.col_no.ReadOnly = true;
            this.col_no.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_no.Visible = false;
            this.col_no.Width = 40;
            // 
            // col_name
            // 
            this.col_name.FillWeight = 92.8125F;
            this.col_name.HeaderText = "名称";
            this.col_name.Name = "col_name";
            this.col_name.ReadOnly = true;
            this.col_name.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_name.Width = 60;
            // 
            // col_code
            // 
            this.col_code.FillWeight = 88.1753F;
            this.col_code.HeaderText = "代码";
            this.col_code.Name = "col_code";
            this.col_code.ReadOnly = true;
            this.col_code.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_code.Width = 50;
            // 
            // col_time
            // 
            this.col_time.FillWeight = 84.01628F;
            this.col_time.HeaderText = "时间";
            this.col_time.Name = "col_time";
            this.col_time.ReadOnly = true;
            this.col_time.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_time.Width = 70;
            // 
            // col_type
            // 
            this.col_type.FillWeight = 138.6761F;
            this.col_type.HeaderText = "异动类型";
            this.col_type.Name = "col_type";
            this.col_type.ReadOnly = true;
            this.col_type.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_type.Width = 70;
            // 
            // col_inprice
            // 
            this.col_inprice.FillWeight = 137.5404F;
            this.col_inprice.HeaderText = "进入价";
            this.col_inprice.Name = "col_inprice";
            this.col_inprice.ReadOnly = true;
            this.col_inprice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_inprice.Width = 60;
            // 
            // col_nowprice
            // 
            this.col_nowprice.FillWeight = 119.6015F;
            this.col_nowprice.HeaderText = "最新价";
            this.col_nowprice.Name = "col_nowprice";
            this.col_nowprice.ReadOnly = true;
            this.col_nowprice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_nowprice.Width = 60;
            // 
            // col_zf
            // 
            this.col_zf.FillWeight = 85.51584F;
            this.col_zf.HeaderText = "涨幅";
            this.col_zf.Name = "col_zf";
            this.col_zf.ReadOnly = true;
            this.col_zf.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_zf.Width = 60;
            // 
            // col_totalv
            // 
            this.col_totalv.FillWeight = 79.39442F;
            this.col_totalv.HeaderText = "总手(手)";
            this.col_totalv.Name = "col_totalv";
            this.col_totalv.ReadOnly = true;
            this.col_totalv.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_totalv.Width = 80;
            // 
            // col_lb
            // 
            this.col_lb.FillWeight = 74.26772F;
            this.col_lb.HeaderText = "量比";
            this.col_lb.Name = "col_lb";
            this.col_lb.ReadOnly = true;
            this.col_lb.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.col_lb.Width = 60;
            // 
            // col_exchange
            // 
            this.col_exchange.HeaderText = "市场类型";
            this.col_exchange.Name = "col_exchange";
            this.col_exchange.ReadOnly = true;
            this.col_exchange.Visible = false;
            // 
            // ChartGrid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.sGrid);
            this.Name = "ChartGrid";
            this.Size = new Size(320, 371);
            ((ISupportInitialize)(this.sGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
