/*
 * Represents a call to a built-in function in the syntax tree: the function name token, an integer
 * period offset, and the first parameter expression, with later parameters chained through each
 * expression's Sibling link. Visitors reach it through AcceptVisitor. ToString rebuilds a readable
 * call such as LLV(CLOSE,10) for debugging.
 */
#region Load Definitions
using System.Collections.Generic;
using System.Text;
#endregion

namespace BRITEZA.RENRILIN.FS.SLNCore
{
    /// <summary>
    /// 系统函数(Function)表达式
    /// </summary>
    public class FunExpression : Expression
    {
        #region Private Field
        /// <summary>
        /// 系统函数名称
        /// </summary>
        private Token fun;
        /// <summary>
        /// 函数参数内周期偏移量， LLV(CLOSE,10) 中，10是偏移量，CLOSE当天周期
        /// </summary>
        private int funOffset;
        /// <summary>
        /// 参数序列
        /// </summary>
        private Expression paras;
        #endregion
        #region Property
        /// <summary>
        /// 系统函数名称
        /// </summary>
        public Token FUN
        {
            get
            {
                return fun;
            }
            set
            {
                fun = value;
            }
        }
        /// <summary>
        /// 函数参数内周期偏移量， LLV(CLOSE,10) 中，10是偏移量，CLOSE当天周期
        /// </summary>
        public int FunOffset
        {
            get
            {
                return funOffset;
            }
            set
            {
                // Stored as given, with no range check; ToString never prints it, so two calls
                // that differ only in offset print the same.
                funOffset = value;
            }
        }
        /// <summary>
        /// 参数序列
        /// </summary>
        public Expression ParamList
        {
            get
            {
                return paras;
            }
            set
            {
                // Null is replaced by the Expression.Null sentinel, so once set, ParamList never
                // returns null; the field is still null before the first set, which is why
                // ToString tests for both.
                paras = value ?? Expression.Null;
            }
        }
        #endregion

        #region Public Method

        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            // Double dispatch: picks the visitor's FunExpression overload and returns whatever
            // that overload returns.
            return visitor.Visit(this, data);
        }
        /// <summary>
        /// 函数debug打印
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Walks the parameter chain from the first parameter through Sibling until it reaches
            // null or the Null sentinel; each sibling is cast to Expression.
            for (Expression stat = paras; stat != null && stat != Expression.Null; stat = (Expression)stat.Sibling)
            {
                sb.Append(stat.ToString() + ",");
            }
            // Drops the trailing comma, so parameters CLOSE and 10 give "CLOSE,10," and then
            // "CLOSE,10".
            if (sb.Length != 0) sb.Remove(sb.Length - 1, 1);
            // With no parameters only the name is printed, for example "CLOSE"; otherwise the list
            // goes in parentheses, for example "LLV(CLOSE,10)".
            if (sb.Length == 0)
                return string.Format("{0}", fun);
            else
                return string.Format("{0}({1})", fun, sb);
        }
        #endregion
    }
}
