using System.Collections.Generic;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 机构股票池的搜索条：明星分析师的搜索条（评级、时间、查询按钮），第一项选研究机构而不是分析师。
    /// 机构框可输入，所以 Institute 也可能是列表中没有的文字。
    /// </summary>
    public class StockPoolBar : StarAnalystBar
    {
        public StockPoolBar()
        {
            this.Controls["jLabel1"].Text = "研究机构 ：";
        }

        /// <summary>
        /// 研究机构（去掉首尾空格）
        /// </summary>
        public string Institute
        {
            get { return SelectedAnalyst; }
        }

        public void AddInstitute(string institute)
        {
            AddAnalystItem(institute);
        }

        /// <summary>
        /// 换成服务器的机构列表，"全部"排在最前
        /// </summary>
        public void SetInstituteNameList(IList<string> nameList)
        {
            SetAnalystDataSource(new List<string>(nameList));
        }

        /// <summary>
        /// Indexes at or above the item count are ignored; -1 clears the selection.
        /// </summary>
        public void SetInstituteIndex(int index)
        {
            SetAnalystIndex(index);
        }
    }
}
