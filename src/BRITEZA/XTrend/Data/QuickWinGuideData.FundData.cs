/*
 * Completes QuickWinGuideData with the fund-minute, DDZ, position and fund-history sets for the
 * security named by SecurityExchange and SecurityID. AFIMD and DDZ swap a null for a new empty
 * container and CW starts non-null, while the history properties stay null until assigned.
 * ClearFundData, called from ClearData, resets only AFIMD and DDZ.
 */
namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 快赢指标数据中的资金分时、DDZ、仓位与各种资金历史：都属于 SecurityExchange、SecurityID 这一只证券。
    /// </summary>
    public partial class QuickWinGuideData
    {
        private AllFundInMInData afimd = new AllFundInMInData();
        private DDZData ddz = new DDZData();

        public byte SecurityExchange { get; set; }
        public string SecurityID { get; set; }

        public AllFundInMInData AFIMD
        {
            get { return afimd; }
            set { afimd = value ?? new AllFundInMInData(); }
        }

        public DDZData DDZ
        {
            get { return ddz; }
            set { ddz = value ?? new DDZData(); }
        }

        /// <summary>
        /// CW is a different container from CwData, and ClearCWData does not touch it.
        /// </summary>
        public CWData CW { get; set; } = new CWData();
        public MainBillHistoryData MBHD { get; set; }
        public AllFundInHistoryData AFIHD { get; set; }
        public MainFundHistoryData MFHD { get; set; }
        public IndexFundHistoryData IndexFHD { get; set; }
        public IndustryFundHistoryData InduFHD { get; set; }
        public StockFundHistoryData SFHD { get; set; }
        public FundCompareHistoryData FCHD { get; set; }
        public OrgFundCompareHistoryData OFCHD { get; set; }
        public FundUnusualHistoryData FUHD { get; set; }
        public OrgTotalFundTrendHistoryData OTFTHD { get; set; }

        /// <summary>
        /// 换了证券时清掉上一只证券的资金分时与 DDZ。
        /// </summary>
        private void ClearFundData()
        {
            afimd = new AllFundInMInData();
            ddz = new DDZData();
        }
    }
}
