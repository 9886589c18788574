namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 尾盘擂主（WPLZ 页面）的一只证券。
    /// </summary>
    public class WPLZItem
    {
        public int Date { get; set; }
        public string SecurityID { get; set; }
        public string SecurityName { get; set; }
        public string Price { get; set; }
        public string ZLInflow { get; set; }
        public string TechLevel { get; set; }
        public string BaseLevel { get; set; }
        public string FundLevel { get; set; }
        public string FinanceLevel { get; set; }
    }
}
