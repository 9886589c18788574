/*
 * Defines the category, price-adjustment and date-format enumerations, plus a holder for the
 * current category selection. Category starts at All with a null value. ChangedCategory overwrites
 * both fields on every call and reports whether either one differed, so a caller can skip
 * reloading when the same selection is made again.
 */
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 证券分类，取值与 BRITEZA.RENRILIN.Remoting.CategoryType 相同（行情请求按字节发送）：
    /// All 全部、Instrument 市场（值为 InstrumentType）、StockGroup 板块（值为板块号）、
    /// Define 自选股（值为分组号）、Pick 选股结果（值为证券列表）、INDEX 指数成份（值为指数号）。
    /// 大写名称为行情请求中的同一分类；CategoryXxx 为行情报价表（ReportCombine）的叫法，
    /// InstrumentType/PlateType/GroupType 为分类栏（JCategory）的叫法，其余为统计界面的叫法：
    /// 品种导航（JNavCategory）选市场时为 USER_DEFINED（值为 InstrumentType），选系统板块时为
    /// SYSTEM_PLATE（证券由板块对话框放入 Custom.Data.SecurityList）。
    /// 名称按值的次序排列：同值的几个名称里，Mono 的 ToString 给出按声明次序二分查找该值时先碰到的那个，
    /// 各值的本名（报价表的“品种类型”参数即其 ToString）因此放在查找先碰到的位置上。
    /// </summary>
    public enum CategoryType : byte
    {
        NONE = 0,
        Empty = 0,
        CategoryExchange = 0,
        All = 0,
        MARK = 1,
        InstrumentType = 1,
        CategoryType = 1,
        Instrument = 1,
        USER_DEFINED = 1,
        Market = 1,
        Classified = 1,
        A = 1,
        SecurityType = 1,
        Industry = 1,
        Fund = 1,
        INDUSTRY = 2,
        StockGroup = 2,
        PlateType = 2,
        CategoryDesk = 2,
        StockPlateGroup = 2,
        CUSTOM = 3,
        GroupType = 3,
        CategoryDefine = 3,
        SYSTEM_PLATE = 3,
        B = 3,
        Define = 3,
        SelfType = 3,
        MyStocking = 3,
        Group = 3,
        Board = 3,
        Custom = 3,
        Pick = 4,
        CategoryZiXun = 4,
        INDEX = 5
    }

    /// <summary>
    /// 当前分类：类别与其值
    /// </summary>
    public class Category
    {
        private CategoryType type = CategoryType.All;
        private object value = null;

        public CategoryType Type
        {
            get { return type; }
        }

        public object Value
        {
            get { return value; }
        }

        /// <summary>
        /// 切换分类，类别或值有变化时返回 true
        /// </summary>
        public bool ChangedCategory(CategoryType type, object value)
        {
            // Values are compared with object.Equals, so a boxed 3 matches another boxed 3 and two
            // nulls count as equal, while a list value matches only itself unless its type
            // overrides Equals. For example, moving from (All, null) to (StockGroup, 5) returns
            // true, and repeating (StockGroup, 5) returns false.
            bool changed = this.type != type || !object.Equals(this.value, value);
            this.type = type;
            this.value = value;
            return changed;
        }
    }

    /// <summary>
    /// 复权方式：Pre 前复权（调整除权日以前的K线），Next 后复权（调整除权日及以后的K线）。
    /// 其余名称为别名。
    /// </summary>
    public enum BonusType
    {
        Pre,
        Next,
        /// <summary>
        /// Aliases share the underlying number, so Surface == Pre and Normal == Next compare equal
        /// and convert to the same int.
        /// </summary>
        Surface = Pre,
        BonusBefore = Pre,
        Reverse = Next,
        Normal = Next
    }

    /// <summary>
    /// 日期时间的显示格式（见 Functions.Convert）
    /// </summary>
    public enum DateTimeType
    {
        Date,
        Time,
        ShortTime,
        Day,
        Short,
        TimeMinuteFormat,
        HourMinute,
        HHmmss,
        Minute
    }
}
