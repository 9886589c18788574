/*
 * Draws news markers on a K-line chart and shows their headlines. Draw starts a background
 * download through NewsMineKThread when needed, then paints one marker per entry of
 * CurrentKData.NewsMineItem with the nested DrawNewsMine and keeps that drawer for hit testing.
 * DrawActiveObjects saves the mouse state and, when the mouse is over a marker, draws a box of the
 * headlines dated on the nearest marked bar. A double-click on the parent reuses the saved state
 * to find the same bar and opens FrmNewsMine for its date. All three do nothing while
 * NewsMineConfig.On is false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;
using System.Threading;
using Custom = BRITEZA.XTrend.Common.Custom;


namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    public class DrawNewsMineLine : JObject
    {
        
        /// <summary>
        /// Last drawer used by Draw; DrawActiveObjects and parent_MouseDoubleClick call its
        /// Contains to test whether the mouse is over a marker, and both do nothing until Draw has
        /// painted markers at least once.
        /// </summary>
        private DrawNewsMine dNewsMine;
        /// <summary>
        /// Download thread from the latest start; while it is alive a redraw starts no second
        /// download, and it is aborted when the viewed security changes.
        /// </summary>
        private Thread t;
        /// <summary>
        /// Replaced by the constructor argument; its Width decides on which side of the mouse the
        /// headline box is drawn.
        /// </summary>
        private Control parent = new Control();
        public DrawNewsMineLine(Control parent)
        {
            this.parent = parent;
            parent.MouseDoubleClick += new MouseEventHandler(parent_MouseDoubleClick);
        }
        /// <summary>
        /// Mouse state saved by the latest DrawActiveObjects call; the double-click handler reads
        /// it because MouseEventArgs carries no bar index.
        /// </summary>
        private XYStatus status = new XYStatus();
        /// <summary>
        /// Security and exchange seen by the previous Draw; a mismatch with Custom.Data starts a
        /// new download decision.
        /// </summary>
        private string currentSecurityID = string.Empty;
        private byte currentSecurityExchange = 0;
        public void Draw(Graphics g, XYFrame xyFrame, XYStatus xyStatus)
        {
            NewsMineConfig newsMineConfig = new NewsMineConfig();

            if (newsMineConfig.On)
            {
                // Null while no news for this security is in LoadedNewsMineK.
                NewsMine newsMine = Custom.Data.LoadedNewsMineK.GetNewsMineBySecurityID(Custom.Data.SecurityID, Custom.Data.SED.CurrentStaticInfo.IsIndex);

                // A download starts when the viewed security or exchange changes, or when its news
                // is not loaded (the settings dialog drops what was loaded) and no download is
                // running, so repeated redraws of one security never start another thread.
                if (currentSecurityID != Custom.Data.SecurityID || currentSecurityExchange != Custom.Data.SecurityExchange || newsMine == null && (t == null || !t.IsAlive))
                {/*如果观看的股票信息变了*/
                    // Aborts a download still running for the previous security before the tracked
                    // values change.
                    if (t != null && t.ThreadState != System.Threading.ThreadState.Stopped) t.Abort();
                    currentSecurityID = Custom.Data.SecurityID;
                    currentSecurityExchange = Custom.Data.SecurityExchange;
                    if (newsMine == null && Custom.Data.SecurityID != string.Empty)
                    {
                        newsMine = new NewsMine(Custom.Data.SecurityID, Custom.Data.SED.CurrentStaticInfo.IsIndex);
                        // The thread fills this NewsMine and adds it to LoadedNewsMineK; until
                        // then the lookup above stays null, but because t is alive no second
                        // thread starts.
                        t = new Thread(new NewsMineKThread(newsMine).Download);
                        t.Start();
                    }
                }


                // Nothing is drawn while the marker array is empty, and dNewsMine then keeps
                // whatever drawer an earlier call stored.
                if (Custom.Data.SED.CurrentKData.NewsMineItem.Length > 0)
                {
                    using (DrawNewsMine p1 = new DrawNewsMine())
                    {
                        // The field outlives the using block; later hit tests call Contains on
                        // this same instance.
                        dNewsMine = p1;
                        p1.Draw(g, Custom.Data.SED.CurrentKData.NewsMineItem, xyFrame, xyStatus, Color.Red, DrawMode.Bar, Color.Red, DrawMode.Bar, Color.Red, DrawMode.Bar, 0);
                    }
                }
            }
        }

        

        class DrawNewsMine : MultiDiagram<float>    /*画图类*/
        {
            /// <summary>
            /// Called per data point; only values 1 and -1 produce a shape, any other value adds
            /// nothing to the path.
            /// </summary>
            protected override void OnInitXYElement(XYElementEventArgs<float> e)    /*重写方法，绘制地雷标记*/
            {
                float v = e.Datas[e.Index];

                if (v == 1 || v == -1)
                {
                    PointF[] ps = new PointF[0];
                    // -1 gives a four-point diamond from y 32 to 40 at the bar's X; the Y
                    // positions are fixed pixels, not scaled to the data.
                    if (v == -1)
                        ps = new PointF[] { 
								new PointF(e.X,32),
                                new PointF(e.X-4,36),
								new PointF(e.X,40),
								new PointF(e.X+4,36),
							};
                    // 1 gives an eight-point outline from y 32 to 44, 4 pixels to each side, so
                    // the two kinds of marker differ in shape.
                    if (v == 1)
                        ps =new PointF[] { 
								new PointF(e.X,32),
                                new PointF(e.X-4,36),
                                new PointF(e.X-2,38),
                                new PointF(e.X-4,40),
								new PointF(e.X,44),
                                new PointF(e.X+4,40),
                                new PointF(e.X+2,38),
								new PointF(e.X+4,36),
							};
                    e.ChoosedGraphicsPath(0).AddPolygon(ps);
                }
            }
        }

        public void DrawActiveObjects(Graphics g, XYStatus xyStatus)
        {
            // Saved before the config check so a double-click always sees the latest mouse
            // position.
            status = xyStatus;
            NewsMineConfig newsMinConfig = new NewsMineConfig();
            if (!newsMinConfig.On) return;
            
            if (dNewsMine != null)
            {
                if (dNewsMine.Contains(xyStatus.X, xyStatus.Y))
                {
                    /*调用继承类的方法（接口）*/
                    float[] newsMineItem = Custom.Data.SED.CurrentKData.NewsMineItem;
                    int directionFang;                  /*方向方*/

                    // The search radius is the distance from Current to the nearer end of the
                    // array: for Length 100 and Current 40 it is min(60, 40) = 40, so i runs 0 to
                    // 39 and indexes stay inside the array.
                    directionFang = newsMineItem.Length - xyStatus.Current;
                    if (directionFang > xyStatus.Current)
                    {
                        directionFang = xyStatus.Current;
                    }
                    int result = xyStatus.Current;

                    // Each step tests Current + i before Current - i, so the right-hand bar wins a
                    // tie; any entry above float.MinValue counts as a marker. If none is found,
                    // result stays at Current.
                    for (int i = 0; i < directionFang; i++)      /*检测记录鼠标所在位置每个地雷的参数*/
                    {
                        if (newsMineItem[xyStatus.Current + i] > float.MinValue)
                        {
                            result = result + i;
                            break;
                        }
                        if (newsMineItem[xyStatus.Current - i] > float.MinValue)
                        {
                            result = result - i;
                            break;
                        }
                    }
                    KLineDataItem newsMine = Custom.Data.SED.CurrentKData.KLineData[result];        /*建立名为newsMine的KLineDataItem实例*/
                    List<NewsMineInfo> mineNewsInformation = new List<NewsMineInfo>();
                    List<float> mineNewsWidth = new List<float>(); //创建List用于记录每条地雷信息框的width
                    // The header is measured first so the box is never narrower than its title,
                    // even with no matching news.
                    mineNewsWidth.Add(g.MeasureString("历史信息地雷（双击标记查看）", SystemFonts.DefaultFont).Width); //先加入历史信息地雷（双击标记查看）的宽度
                    // Without loaded news for this security no box is drawn, even with the mouse
                    // over a marker.
                    if (Custom.Data.LoadedNewsMineK.GetNewsMineBySecurityID(Custom.Data.SecurityID, Custom.Data.SED.CurrentStaticInfo.IsIndex) != null)
                    {
                       
                        foreach (NewsMineInfo n in Custom.Data.LoadedNewsMineK.GetNewsMineBySecurityID(Custom.Data.SecurityID, Custom.Data.SED.CurrentStaticInfo.IsIndex).newsMineInfoList)
                        {
                            // Every loaded item whose Date equals the trade date of the found bar
                            // is listed, in list order.
                            if (n.Date == Custom.Data.SED.CurrentKData.KLineData[result].TradeDate)     /*地雷信息的日期*/
                            {
                                mineNewsInformation.Add(n);
                                /*得到每条信息所占像素数（用MeasureString方法）*/
                                mineNewsWidth.Add(g.MeasureString(n.InfoTitle, SystemFonts.DefaultFont).Width);
                            }
                        }
                        float recordX;
                        float recordY;
                        float recordNowY;
                        /*找出地雷信息框的最大宽度*/
                        recordX = 0;
                        // One 15-pixel row per headline plus one for the header: two matches give
                        // 45, making the yellow box 50 high.
                        recordY = 15 * (mineNewsInformation.Count+1);
                        for (int i = 0; i < mineNewsWidth.Count; i++)
                        {
                            recordX = Math.Max(recordX, mineNewsWidth[i]);
                        }

                        // The box goes right of the mouse when it fits in the parent; for width
                        // 800, X 700 and widest text 150, 100 is not more than 155, so the box is
                        // drawn with its left edge at 545.
                        if (parent.Width - xyStatus.X > recordX + 5)            /*如果在画图区，则信息框从左往右创建*/
                        {
                            g.FillRectangle(new SolidBrush(Color.Yellow), xyStatus.X, xyStatus.Y, recordX + 5, recordY + 5);
                            /*创建蓝紫色部分*/
                            g.FillRectangle(new SolidBrush(Color.BlueViolet), xyStatus.X, xyStatus.Y+2 , recordX + 5, 15 );
                            /*历史信息地雷（双击标记查看）部分内容*/
                            g.DrawString("历史信息地雷（双击标记查看）", SystemFonts.DefaultFont, Brushes.Black, xyStatus.X + 2, xyStatus.Y + 4);
                            
                            /*剩下部分创建*/
                            recordNowY = xyStatus.Y+20;
                            // Headlines start 20 pixels below the mouse, under the header band,
                            // one per 15 pixels.
                            for (int i = 0; i < mineNewsInformation.Count; i++)
                            {
                                g.DrawString(mineNewsInformation[i].InfoTitle, SystemFonts.DefaultFont, Brushes.Black, xyStatus.X + 2, recordNowY);
                                recordNowY = recordNowY + 15;
                            }
                        }
                        else        /*否则信息框从右往左创建*/
                        {
                            // Same layout shifted left by the box width recordX + 5, so its right
                            // edge meets the mouse X.
                            g.FillRectangle(new SolidBrush(Color.Yellow), xyStatus.X - recordX - 5, xyStatus.Y, recordX + 5, recordY + 5);
                            /*创建蓝紫色部分*/
                            g.FillRectangle(new SolidBrush(Color.BlueViolet), xyStatus.X - recordX - 5, xyStatus.Y + 2, recordX + 5, 15);
                            /*历史信息地雷（双击标记查看）部分内容*/
                            g.DrawString("历史信息地雷（双击标记查看）", SystemFonts.DefaultFont, Brushes.Black, xyStatus.X + 2 - recordX - 5, xyStatus.Y + 4);

                            /*剩下部分创建*/
                            recordNowY = xyStatus.Y + 20;
                            for (int i = 0; i < mineNewsInformation.Count; i++)
                            {
                                g.DrawString(mineNewsInformation[i].InfoTitle, SystemFonts.DefaultFont, Brushes.Black, xyStatus.X + 2 - recordX - 5, recordNowY);
                                recordNowY = recordNowY + 15;
                            }
                        }
                        
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses status from the last DrawActiveObjects, not the event's coordinates, so the
        /// double-click acts on the point the overlay last hit-tested.
        /// </summary>
        private void parent_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            NewsMineConfig newsMinConfig = new NewsMineConfig();
            if (!newsMinConfig.On) return;
            
            if (dNewsMine != null)
            {
                if (dNewsMine.Contains(status.X, status.Y))
                {
                    /*调用继承类的方法（接口）*/
                    float[] newsMineItem = Custom.Data.SED.CurrentKData.NewsMineItem;
                    int directionFang;                  /*方向方*/

                    directionFang = newsMineItem.Length - status.Current;
                    if (directionFang > status.Current)
                    {
                        directionFang = status.Current;
                    }
                    int result = status.Current;

                    // Same nearest-marker search as in DrawActiveObjects; the two copies must be
                    // changed together.
                    for (int i = 0; i < directionFang; i++)      /*检测记录鼠标所在位置每个地雷的参数*/
                    {
                        if (newsMineItem[status.Current + i] > float.MinValue)
                        {
                            result = result + i;
                            break;
                        }
                        if (newsMineItem[status.Current - i] > float.MinValue)
                        {
                            result = result - i;
                            break;
                        }
                    }
                    KLineDataItem newsMine = Custom.Data.SED.CurrentKData.KLineData[result];        /*建立名为newsMine的KLineDataItem实例*/

                    NewsMine recordNewsMine = Custom.Data.LoadedNewsMineK.GetNewsMineBySecurityID(Custom.Data.SecurityID, Custom.Data.SED.CurrentStaticInfo.IsIndex);
                    // ShowDialog blocks until the form closes; it gets the whole loaded NewsMine
                    // and the trade date of the found bar.
                    FrmNewsMine newsFrm = new FrmNewsMine(recordNewsMine, newsMine.TradeDate);
                    newsFrm.ShowDialog();
                }
            }
        }
    }
}
