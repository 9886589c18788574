/*
 * Identifies one security by exchange byte and code string, with an emptiness test on the code and
 * a comparison against a separate exchange and code.
 */
using System;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 证券标识：交易所（Const.ExchangeOfSHA/ExchangeOfSZA）加证券代码。
    /// </summary>
    [Serializable]
    public class SecurityData : IExchange, ISecurity
    {
        private byte securityExchange;
        private string securityID;

        public SecurityData(byte securityExchange, string securityID)
        {
            this.securityExchange = securityExchange;
            this.securityID = securityID;
        }

        public byte SecurityExchange
        {
            get { return securityExchange; }
            set { securityExchange = value; }
        }

        public string SecurityID
        {
            get { return securityID; }
            set { securityID = value; }
        }

        /// <summary>
        /// 代码为空即为空证券
        /// </summary>
        public bool IsEmpty
        {
            // The exchange is ignored here; a null or empty code alone makes it empty.
            get { return string.IsNullOrEmpty(securityID); }
        }

        public bool Equals(byte securityExchange, string securityID)
        {
            // Exact ordinal string comparison, so a code with trailing \0 padding does not match a
            // plain one; this is an overload, not an override of object.Equals.
            return this.securityExchange == securityExchange && this.securityID == securityID;
        }
    }
}
