namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 证券分类，取值与 BRITEZA.RENRILIN.Remoting.CategoryType 相同（行情请求按字节发送）：
    /// All 全部、Instrument 市场（值为 InstrumentType）、StockGroup 板块（值为板块号）、
    /// Define 自选股（值为分组号）、Pick 选股结果（值为证券列表）、INDEX 指数成份（值为指数号）。
    /// 大写名称为行情请求中的同一分类。
    /// </summary>
    public enum CategoryType : byte
    {
        All,
        Instrument,
        StockGroup,
        Define,
        Pick,
        INDEX,
        NONE = All,
        Empty = All,
        MARK = Instrument,
        INDUSTRY = StockGroup,
        CUSTOM = Define,
        // 分类栏（JCategory）用的叫法
        InstrumentType = Instrument,
        PlateType = StockGroup,
        GroupType = Define,
        // 行情报价表（ReportCombine）用的叫法
        CategoryExchange = All,
        CategoryType = Instrument,
        CategoryDesk = StockGroup,
        CategoryDefine = Define,
        CategoryZiXun = Pick,
        // 统计界面用的叫法：品种导航（JNavCategory）选市场时为 USER_DEFINED（值为 InstrumentType），
        // 选系统板块时为 SYSTEM_PLATE（证券由板块对话框放入 Custom.Data.SecurityList）
        USER_DEFINED = Instrument,
        Market = Instrument,
        Classified = Instrument,
        A = Instrument,
        SecurityType = Instrument,
        Industry = Instrument,
        Fund = Instrument,
        SYSTEM_PLATE = Define,
        B = Define,
        SelfType = Define,
        MyStocking = Define,
        Group = Define,
        Board = Define,
        Custom = Define,
        StockPlateGroup = StockGroup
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
