/*
 * Two kinds of condition result: a set of ranges or a boolean array.
 */
using System;
using BRITEZA.XTrend.FS.DataInterface;

namespace BRITEZA.RENRILIN.FS.SLNCore
{
    internal enum ConditionReturnType
    {
        Range,//区域集
        BOOL//布尔数组
    }
}
