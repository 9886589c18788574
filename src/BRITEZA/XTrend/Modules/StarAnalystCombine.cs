/*
 * Builds the recommended-stocks panel, then titles it and groups the grid's EPS and PE column
 * headers under shared spans.
 */
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    [CombineInfo("机构研究 -- 投资机会 -- 明星分析师推荐推荐股票")]
    public partial class StarAnalystCombine : JUserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public StarAnalystCombine()
        {
            // Must run first, since it creates navTitle and multiDataGridView that the next lines
            // use.
            InitializeComponent();

            navTitle.Title = "明星分析师推荐推荐股票";
            //设置表头
            this.multiDataGridView.ClearSpanInfo();
            // In the designer's column order, indices 9 to 11 are the three EPS columns and 12 to
            // 14 the three PE columns.
            this.multiDataGridView.AddSpanHeader(9, 3, "EPS");
            this.multiDataGridView.AddSpanHeader(12, 3, "PE");
        }

        #region Waken事件
        /// <summary>
        /// Waken事件
        /// </summary>
        protected void OnWaken()
        {
        }
        #endregion

    }
}
