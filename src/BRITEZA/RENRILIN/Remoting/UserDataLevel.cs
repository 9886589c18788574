using System;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// Values are 0, 1 and 2 in declaration order, so Level1 is the default.
    /// </summary>
    [Serializable]
    public enum UserDataLevel
    {
        /// <summary>
        /// 市场上面的报价
        /// </summary>
        Level1,

        /// <summary>
        /// 交易之上的报价
        /// </summary>
        Level2,

        /// <summary>
        /// 交易意向
        /// </summary>
        IF
    }
}
