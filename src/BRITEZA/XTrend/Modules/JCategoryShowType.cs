namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 品种导航条（JNavCategory.CategoryShowType）的显示方式
    /// </summary>
    public static class JCategoryShowType
    {
        /// <summary>
        /// 只列沪深 A 股和系统板块（不列 B 股）
        /// </summary>
        public const int Local = 1;
    }
}
