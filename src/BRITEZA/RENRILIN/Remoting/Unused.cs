/*
 * Seventeen serializable classes with no members. An instance of any of them carries no data
 * beyond its type, so serializing one records only which class it is.
 */
using System;

// Types named only by interface members that no client code calls; they carry no members.
namespace BRITEZA.RENRILIN.Remoting
{
    [Serializable] public class UserMenuNode { }
    [Serializable] public class Products { }
    [Serializable] public class Functions { }
    [Serializable] public class PVersions { }
    [Serializable] public class MenuNode { }
    [Serializable] public class Right { }
    [Serializable] public class Video { }
    [Serializable] public class SLNFileInfo { }
    [Serializable] public class IndexGroup { }
    [Serializable] public class KLineDataForTec { }
    [Serializable] public class AnalyseResult { }
    [Serializable] public class ValuePair { }
    [Serializable] public class ResultData { }
    [Serializable] public class Tables { }
    [Serializable] public class TableCategorys { }
    [Serializable] public class TableField { }
    [Serializable] public class Div { }
}
