/*
 * Two parallel lists indexed together, so each string added to info needs a matching entry in
 * infocount.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 分时图上异动点的提示文字：与点的表一一对应，info 为各点的文字，infocount 为其行数。
    /// </summary>
    public class YDInfo
    {
        public List<string> info = new List<string>();
        public List<int> infocount = new List<int>();
    }
}
