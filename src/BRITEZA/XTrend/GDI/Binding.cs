using System.Drawing;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.XTrend.GDI
{
    using static BRITEZA.XTrend.Common.Custom;
    /// <summary>
    /// 计算X坐标
    /// </summary>
    public delegate float CalcX(StringAlignment align);
    /// <summary>
    /// 计算Y坐标
    /// </summary>
    public delegate float CalcY(int iRow);
    /// <summary>
    /// 初始化尺寸
    /// </summary>
    public delegate void InitSize(float w, int nRow);
}
