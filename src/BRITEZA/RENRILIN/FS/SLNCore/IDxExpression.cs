/*
 * Represents a reference to an indicator in the syntax tree: a namespace string, the indicator
 * name token, an optional time-offset expression and the first parameter expression, with further
 * parameters chained through Sibling links. Visitors reach it through AcceptVisitor. ToString
 * prints one of four forms, namespace.name with or without a bracketed offset and with or without
 * a parenthesised argument list.
 */
#region Load Definitions
using System.Collections.Generic;
using System.Text;
#endregion
namespace BRITEZA.RENRILIN.FS.SLNCore
{
    /// <summary>
    /// 指标表达式
    /// </summary>
    public class IDXExpression : Expression
    {
        #region Private Field
        /// <summary>
        /// 指标名称
        /// </summary>
        private Token idx;
        /// <summary>
        /// 命名空间名称，即指标和函数所在空间
        /// </summary>
        private string ns;
        /// <summary>
        /// 偏移量，这只系统函数的key中包含数据周期的偏移量
        /// </summary>
        private Expression timeoffset;
        /// <summary>
        /// 参数序列
        /// </summary>
        private Expression paras;
        #endregion

        #region Property
        /// <summary>
        /// 指标名称
        /// </summary>
        public Token IDX
        {
            get { return idx; }
            set { idx = value; }
        }
        /// <summary>
        /// 偏移量，这只系统函数的key中包含数据周期的偏移量
        /// </summary>
        public Expression TimeOffset
        {
            get { return timeoffset; }
            // Null becomes the Expression.Null sentinel, but the field is null until first set, so
            // ToString checks both null and IsNull.
            set { timeoffset = value ?? Expression.Null; }
        }
        /// <summary>
        /// 参数序列
        /// </summary>
        public Expression ParamList
        {
            get { return paras; }
            // Same null-to-sentinel rule as TimeOffset, so the parameter walk stops at either null
            // or Expression.Null.
            set { paras = value ?? Expression.Null; }
        }

        /// <summary>
        /// 命名空间名称，即指标和函数所在空间
        /// </summary>
        public string NameSpace
        {
            get { return ns; }
            // Stored as given; a null namespace prints as nothing before the dot in ToString.
            set { ns = value; }
        }
        #endregion

        #region Public Method

        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            // Double dispatch: selects the visitor's IDXExpression overload and returns its
            // result.
            return visitor.Visit(this, data);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Appends each parameter and a comma while walking the Sibling chain, and casts every
            // sibling to Expression.
            for (Expression stat = paras; stat != null && stat != Expression.Null; stat = (Expression)stat.Sibling)
            {
                sb.Append(stat.ToString() + ",");
            }
            // Removes the trailing comma only when the buffer holds more than one character;
            // "CLOSE,5," becomes "CLOSE,5".
            if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
            // An absent offset, either null or the sentinel, leaves out the brackets; for example,
            // namespace A, name MA and parameters CLOSE,5 give "A.MA(CLOSE,5)".
            if (timeoffset == null || timeoffset.IsNull)
            {
                if (sb.Length == 0)
                    return string.Format("{0}.{1}", ns, idx);
                else
                    return string.Format("{0}.{1}({2})", ns, idx, sb.ToString());
            }
            else
            {
                // With an offset of 1 the same call prints "A.MA[1](CLOSE,5)", and with no
                // parameters it prints "A.MA[1]".
                if (sb.Length == 0)
                    return string.Format("{0}.{1}[{2}]", ns, idx, timeoffset);
                else
                    return string.Format("{0}.{1}[{2}]({3})", ns, idx, timeoffset, sb.ToString());
            }
        }
        #endregion
    }
}
