/*
 * The numeric values are used as tab positions, so they must stay in step with the order in which
 * the tabs are created.
 */
namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 明细界面（DetailCombine）上排标签的次序
    /// </summary>
    public enum EnumTbDetail
    {
        成交明细 = 0,
        委托明细 = 1,
        撤单明细 = 2
    }

    /// <summary>
    /// 委托明细下排标签的次序：价格明细（按价位）、时间明细（按委托时间）
    /// </summary>
    public enum EnumTbEntrust
    {
        市价委托明细 = 0,
        直接委托明细 = 1
    }
}
