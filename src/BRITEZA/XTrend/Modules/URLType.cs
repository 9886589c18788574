/*
 * Enumerates URL kinds; values run from 0 in declaration order, so reordering or inserting members
 * shifts every later value.
 */
namespace BRITEZA.XTrend.Modules
{
    public enum URLType
    {
        沪市,
        深市,
        A股,
        B股,
        /// <summary>
        /// Underscores join a prefix shared by each member of a group to that member's own name.
        /// </summary>
        研报浏览_最新研报,
        研报浏览_晨会纪要,
        研报浏览_公司研究,
        研报浏览_行业研究,
        研报浏览_投资策略,
        研报浏览_宏观研究,
        研报浏览_基金研究,
        研报浏览_债券研究,
        研报浏览_港股研究,
        研报浏览_权证研究,
        研报浏览_股指期货,
        股市日历_最新公告,
        股市日历_特别提示,
        股市日历_股东大会,
        股市日历_发行上市,
        新股中心_新股日发行上市一览,
        新股中心_新股资料速览,
        新股中心_等待上市新股一览,
        新股中心_新股信息速览_新股提示,
        新股中心_新股信息速览_新股统计,
        新股中心_新股信息速览_新股专题,
        新股中心_新股信息速览_新股形象,
        新股中心_新股信息速览_新股快讯,
        新股中心_新股信息速览_新股定位,
        新股中心_新股信息速览_新股技巧,
        分析评论,
        查看研报摘要
    };
}
