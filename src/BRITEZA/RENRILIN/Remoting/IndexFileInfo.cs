/*
 * Serializable transfer classes. One describes an indicator formula file with its namespace,
 * indicator names, source and default parameter values; the other a security identified by
 * exchange and code. The lists start empty rather than null, and SecurityShare's values can only
 * be set through its constructor.
 */
using System;
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// 指标公式文件：命名空间、所含指标、公式源码和参数缺省值
    /// </summary>
    [Serializable]
    public class IndexFileInfo
    {
        public string ns;

        public List<string> indexs = new List<string>();

        public string content;

        public List<double> parasDef = new List<double>();
    }

    /// <summary>
    /// 证券：交易所与代码
    /// </summary>
    [Serializable]
    public class SecurityShare
    {
        private byte exchange;
        private string securityId;

        public SecurityShare(byte exchange, string securityId)
        {
            this.exchange = exchange;
            this.securityId = securityId;
        }

        public byte Exchange { get { return exchange; } }

        public string SecurityID { get { return securityId; } }
    }
}
