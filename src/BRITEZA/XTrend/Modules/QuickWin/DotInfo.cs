/*
 * Holds one point of a StarGraph: data index, position, colors and data item. Once enabled, its
 * 500 ms timer swaps fcolor between bcolor and dcolor on each tick and invalidates the graph, so
 * the point blinks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BRITEZA.XTrend.Data;
namespace BRITEZA.XTrend.Modules.QuickWin
{
    public class DotInfo
    {
        public int index;//数据序号序号
        public bool isdefine;//是否有效
        public PointF pos;//星图坐标
        public Color bcolor;
        public Color dcolor;
        public Color fcolor;//选中及闪烁颜色
        public int finded = 0;
        public ZTLSFundDataItem item;
        private StarGraph startgraph;
        public Timer t = new Timer();
       
        public DotInfo(StarGraph frm)
        {
            startgraph = frm;
            t.Interval = 500;
            t.Enabled = false;
            t.Tick += DoTimer;
        }
        private void DoTimer(object sender, EventArgs e)
        {
            // If fcolor matches neither color, the tick leaves it unchanged but still repaints the
            // graph.
            if (fcolor == bcolor)
                fcolor = dcolor;
            else if (fcolor == dcolor)
                fcolor = bcolor;
            startgraph.Invalidate();
        }

        public EventHandler DotSelected;
    }
}
