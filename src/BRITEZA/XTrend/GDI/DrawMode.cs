namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 绘制模式枚举
    /// </summary>
    public enum DrawMode
    {
        /// <summary>
        /// 绘制一个确定色调的边框
        /// </summary>
        DrawBorder = 0,
        /// <summary>
        /// 只填充不绘制边框
        /// </summary>
        Fill = 1
    }
}
