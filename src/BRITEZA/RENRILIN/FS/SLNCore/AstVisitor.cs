/*
 * Evaluates a stock-screening expression tree node by node. Arithmetic, function calls and
 * indicator shifting are delegated to the indicator engine's Core.AstVisitor. Before any function
 * or indicator is evaluated, Bind copies ifscript, StockId and kdp into Core.Globals and refreshes
 * TotalDay, because the engine reads its inputs from those statics. An indicator reference is
 * resolved to a namespace, computed by the accessor with scalar parameters, and then shifted by
 * its time offset.
 */
using System;
using System.Collections.Generic;
using Core = BRITEZA.XTrend.FS.Core;

namespace BRITEZA.RENRILIN.FS.SLNCore
{
    /// <summary>
    /// 选股条件求值：表达式按整条K线序列计算（每根K线一个值），条件的结果是逐K线的 bool[]。
    /// 运算和系统函数沿用指标引擎的做法；函数取数前，本引擎的数据接口、股票与周期交给指标引擎的 Globals，
    /// 引用的指标（[NS.]IDX[偏移](参数)）由指标引擎计算。
    /// </summary>
    public class AstVisitor : IAstVisitor
    {
        public object Visit(OpExpression opExpression, object data)
        {
            // Maps the token kind to the engine's TokenType by name, so both enums need same-named
            // members; Enum.Parse throws for a kind with no match.
            Core.TokenType op = (Core.TokenType)Enum.Parse(typeof(Core.TokenType), opExpression.Op.kind.ToString());
            // Left is evaluated before Right. For a unary operator Left is null, and Eval yields
            // null for it.
            return Core.AstVisitor.Operate(op, Eval(opExpression.Left), Eval(opExpression.Right));
        }

        public object Visit(ConstExpression constExpression, object data)
        {
            return constExpression.Const.literalValue;
        }

        public object Visit(FunExpression funExpression, object data)
        {
            Bind();
            List<object> args = new List<object>();
            // Arguments are evaluated in list order, following Sibling links until null or the
            // NullExpression terminator.
            for (Expression p = funExpression.ParamList; p != null && !p.IsNull; p = (Expression)p.Sibling)
                args.Add(Eval(p));
            return Core.AstVisitor.Invoke(Globals.FunctionList[funExpression.FUN.val], args, funExpression.FunOffset);
        }

        public object Visit(IDXExpression idxExpression, object data)
        {
            Bind();
            Core.IAccessor accessor = Core.IAccessorFactroy.GetIAccessor();
            string idx = idxExpression.IDX.val;
            string ns = idxExpression.NameSpace;
            if (string.IsNullOrEmpty(ns))
            {
                // 未写命名空间时，指标须在唯一一个命名空间中
                foreach (string n in accessor.GetAllNamespaces())
                {
                    // Example with NameSpace null: an indicator found in namespaces A and B throws
                    // on the second match. One found in no namespace leaves ns null, and the check
                    // after the loop throws.
                    if (!accessor.FindIdxInNamespace(n, idx)) continue;
                    if (ns != null) throw new Exception("不确定的指标: " + idx);
                    ns = n;
                }
                if (ns == null) throw new Exception("调用的指标不存在: " + idx);
            }
            List<object> paras = null;
            if (idxExpression.ParamList != null && !idxExpression.ParamList.IsNull)
            {
                paras = new List<object>();
                for (Expression p = idxExpression.ParamList; p != null && !p.IsNull; p = (Expression)p.Sibling)
                    paras.Add(Core.AstVisitor.Scalar(Eval(p)));
            }
            Core.ReturnType rt;
            List<object> values = accessor.GetResultsFromIdx(ns, idx, 0, paras, out rt);
            if (values == null)
                throw new Exception("指标计算失败: " + ns + "." + idx);
            // The offset expression is reduced to a scalar, and the int cast truncates toward
            // zero, so 2.7 becomes 2 and -1.5 becomes -1.
            int offset = (int)Core.AstVisitor.ToDouble(Core.AstVisitor.Scalar(Eval(idxExpression.TimeOffset)));
            return Core.AstVisitor.Shift(Core.AstVisitor.Pack(values), offset);
        }

        private object Eval(Expression e)
        {
            if (e == null || e.IsNull) return null;
            return e.AcceptVisitor(this, null);
        }

        /// <summary>
        /// 系统函数和指标读指标引擎的 Globals：把本引擎的数据接口、股票、周期和K线数交给它
        /// </summary>
        private static void Bind()
        {
            Core.Globals.ifscript = Globals.ifscript;
            Core.Globals.StockId = Globals.StockId;
            Core.Globals.kdp = Globals.kdp;
            // Recomputed on every Bind for the current StockId, so the engine sees the K-line
            // count of the stock being evaluated now.
            Globals.TotalDay = Globals.ifscript.GetTotalday(Globals.StockId);
            Core.Globals.TotalDay = Globals.TotalDay;
        }
    }
}
