/*
 * Ten guide kinds with implicit values 0 to 9, in declared order.
 */
namespace BRITEZA.XTrend.Data
{
public enum TopViewGuideType
{
    ZHFB,
    SHX,
    DLX,
    MMYYX,
    JYJZD,
    DCNL,
    JGCB,
    ZKL,
    XWZZ,
    FLCCZB,
}
}
