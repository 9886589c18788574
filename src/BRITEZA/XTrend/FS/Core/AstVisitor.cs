/*
 * Evaluates the formula syntax tree against a whole bar series at once. Expressions come back as a
 * scalar or as an array with one value per bar. Operate, Invoke and Pack keep those arrays as
 * double[], bool[] or string[], broadcasting scalars to every bar. Statements work on a mask of
 * active bars, which Active builds from the top of Globals.RangeStack and the innermost entry of
 * loops. Run pushes a range for each branch or loop body and pops it afterward, so
 * Globals.RangeStack must hold at least one range. Globals.TotalDay sets the series length.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace BRITEZA.XTrend.FS.Core
{
	/// <summary>
	/// 语法树求值。表达式按整条序列计算（每根K线一个值，下标0为最早），常量是标量，
	/// 运算逐K线进行、标量对齐到每根K线。赋值写入变量的 TempValList。
	/// IF/WHILE/DO 的条件是逐K线的布尔序列：分支只作用于条件成立的K线，
	/// 这些K线作为范围压入 Globals.RangeStack；BREAK/CONTINUE 让执行到它的K线退出本次循环。
	/// </summary>
	public class AstVisitor : IAstVisitor
	{
		/// <summary>
		/// 一层循环里已 BREAK 和本轮已 CONTINUE 的K线
		/// </summary>
		private class Loop
		{
			/// <summary>
			/// Bars that executed BREAK. Kept for the whole loop, so a bar once broken never runs
			/// the body again.
			/// </summary>
			public bool[] Broken;
			/// <summary>
			/// Bars that executed CONTINUE in the current round. Replaced by a fresh array at the
			/// start of each round, and null before the first round.
			/// </summary>
			public bool[] Continued;
		}

		/// <summary>
		/// Enclosing loops, innermost on top; only the top one affects Active, BREAK and CONTINUE.
		/// </summary>
		private Stack<Loop> loops = new Stack<Loop>();

		#region 语句

		/// <summary>
		/// Evaluates the right side over the full series, then writes only the active bars of the
		/// variable's TempValList. A null element, for example one past the end of a shorter
		/// series, leaves the old value. Example: active [T,F,T] with value 5 sets bars 0 and 2 to
		/// 5, while bar 1 keeps its value.
		/// </summary>
		public object Visit(AssignStatement assignStatement, object data)
		{
			object value = Eval(assignStatement.AssignExpression);
			List<object> target = Globals.CurrentFileContent.Idxes[assignStatement.AssignToken.val].TempValList;
			bool[] active = Active();
			for (int i = 0; i < target.Count && i < active.Length; i++)
			{
				if (!active[i]) continue;
				object v = ElementAt(value, i);
				if (v != null) target[i] = v;
			}
			return data;
		}

		/// <summary>
		/// The condition is evaluated once for the full series and split into two disjoint masks
		/// within the active bars. Example: active [T,T,F] and condition [T,F,T] send bar 0 to the
		/// then-branch, bar 1 to the else-branch and bar 2 to neither. Run skips a branch whose
		/// mask is empty or whose statement is null.
		/// </summary>
		public object Visit(IfElseStatement ifStatement, object data)
		{
			object cond = Eval(ifStatement.Condition);
			bool[] active = Active();
			bool[] yes = new bool[active.Length];
			bool[] no = new bool[active.Length];
			for (int i = 0; i < active.Length; i++)
			{
				bool c = ToBool(ElementAt(cond, i));
				yes[i] = active[i] && c;
				no[i] = active[i] && !c;
			}
			Run(ifStatement.TrueStatement, yes);
			Run(ifStatement.FalseStatement, no);
			return data;
		}

		public object Visit(WhileDoStatement whiledoStatement, object data)
		{
			bool[] bars = Active();
			Loop loop = new Loop();
			loop.Broken = new bool[bars.Length];
			// Pushed before the first condition check, so a BREAK inside the body marks this loop.
			// The finally pops it even if evaluation throws.
			loops.Push(loop);
			try
			{
				while (true)
				{
					// Each round narrows the mask to bars that were still running, have not broken
					// and whose condition holds, so a bar that drops out never re-enters. The loop
					// ends when no bar is left. Example: [T,T,T] with condition [T,F,T] runs the
					// body on bars 0 and 2.
					bars = Where(bars, Eval(whiledoStatement.Condition), loop.Broken);
					if (!Any(bars)) break;
					loop.Continued = new bool[bars.Length];
					Run(whiledoStatement.LoopStatement, bars);
				}
			}
			finally
			{
				loops.Pop();
			}
			return data;
		}

		public object Visit(DoWhileStatement dowhileStatement, object data)
		{
			bool[] bars = Active();
			Loop loop = new Loop();
			loop.Broken = new bool[bars.Length];
			loops.Push(loop);
			try
			{
				// Unlike WHILE, the body first runs on every active bar, and the condition is
				// applied only after each round.
				while (Any(bars))
				{
					loop.Continued = new bool[bars.Length];
					Run(dowhileStatement.LoopStatement, bars);
					bars = Where(bars, Eval(dowhileStatement.Condition), loop.Broken);
				}
			}
			finally
			{
				loops.Pop();
			}
			return data;
		}

		public object Visit(BreakStatement breakStatement, object data)
		{
			// Outside any loop BREAK does nothing. Inside one, every currently active bar is
			// marked broken, and Run then skips the rest of the body once no active bar is left.
			if (loops.Count != 0)
				Mark(loops.Peek().Broken);
			return data;
		}

		public object Visit(ContinueStatement continueStatement, object data)
		{
			// CONTINUE marks the active bars for this round only, so they rejoin at the next
			// condition check.
			if (loops.Count != 0)
				Mark(loops.Peek().Continued);
			return data;
		}

		/// <summary>
		/// 在给定的K线范围内依次执行语句链
		/// </summary>
		private void Run(Statement first, bool[] bars)
		{
			// An empty mask pushes nothing and runs nothing.
			if (!Any(bars)) return;
			Range range = new Range();
			range.Bars = bars;
			range.Type = Array.IndexOf(bars, false) < 0 ? RangeType.All : RangeType.Part;
			Globals.RangeStack.Add(range);
			// The range is popped in finally, so an exception inside the body does not leave it on
			// the stack.
			try
			{
				for (Statement s = first; s != null && !s.IsNull; s = (Statement)s.Sibling)
				{
					// Checked before each statement: once BREAK or CONTINUE has taken every bar
					// out, later statements of the chain are skipped.
					if (!Any(Active())) break;
					s.AcceptVisitor(this, null);
				}
			}
			finally
			{
				Globals.RangeStack.RemoveAt(Globals.RangeStack.Count - 1);
			}
		}

		/// <summary>
		/// 当前起作用的K线：栈顶范围内、且未在本层循环里 BREAK/CONTINUE 的
		/// </summary>
		private bool[] Active()
		{
			// One entry per bar of Globals.TotalDay. A Part range shorter than that leaves the
			// remaining bars out, and a range that is neither All nor Part selects no bar.
			int n = Globals.TotalDay;
			Range top = Globals.RangeStack[Globals.RangeStack.Count - 1];
			bool[] bars = new bool[n];
			for (int i = 0; i < n; i++)
				bars[i] = top.Type == RangeType.All || (top.Type == RangeType.Part && i < top.Bars.Length && top.Bars[i]);
			// Only the innermost loop's marks apply here.
			if (loops.Count != 0)
			{
				Loop loop = loops.Peek();
				for (int i = 0; i < n; i++)
					bars[i] &= !loop.Broken[i] && !(loop.Continued != null && loop.Continued[i]);
			}
			return bars;
		}

		private void Mark(bool[] marks)
		{
			// ORs the active bars into the marks, so marks set by earlier statements stay set.
			bool[] active = Active();
			for (int i = 0; i < marks.Length && i < active.Length; i++)
				marks[i] |= active[i];
		}

		private static bool[] Where(bool[] bars, object cond, bool[] broken)
		{
			// ANDs the previous mask, the not-broken bars and the condition; a scalar condition
			// applies to every bar alike.
			bool[] ret = new bool[bars.Length];
			for (int i = 0; i < bars.Length; i++)
				ret[i] = bars[i] && !broken[i] && ToBool(ElementAt(cond, i));
			return ret;
		}

		private static bool Any(bool[] bars)
		{
			return Array.IndexOf(bars, true) >= 0;
		}

		#endregion

		#region 表达式

		private object Eval(Expression e)
		{
			if (e == null || e.IsNull) return null;
			return e.AcceptVisitor(this, null);
		}

		public object Visit(ConstExpression constExpression, object data)
		{
			// The literal is returned unconverted; Operate and ToParameter turn integer values
			// into double later.
			return constExpression.Const.literalValue;
		}

		public object Visit(VarExpression varExpression, object data)
		{
			// Reads the current TempValList, so assignments made earlier in the same run are
			// visible.
			return Pack(Globals.CurrentFileContent.Idxes[varExpression.Var.val].TempValList);
		}

		public object Visit(ParaExpression paraExpression, object data)
		{
			return Pack(Globals.CurrentFileContent.Idxes[paraExpression.Param.val].TempValList);
		}

		public object Visit(OpExpression opExpression, object data)
		{
			// Both sides are evaluated over the full series before the operator applies. For NOT
			// the left side is absent and evaluates to null.
			return Operate(opExpression.Op.kind, Eval(opExpression.Left), Eval(opExpression.Right));
		}

		public object Visit(FunExpression funExpression, object data)
		{
			List<object> args = new List<object>();
			// Arguments are evaluated in Sibling chain order, and the function is looked up by
			// name in Globals.FunctionList.
			for (Expression p = funExpression.ParamList; p != null && !p.IsNull; p = (Expression)p.Sibling)
				args.Add(Eval(p));
			return Invoke(Globals.FunctionList[funExpression.FUN.val], args, funExpression.FunOffset);
		}

		/// <summary>
		/// 本文件的结果直接读当前值；其他指标经 Traverse 计算（有缓存），再按 [偏移] 后移
		/// </summary>
		public object Visit(IDXExpression idxExpression, object data)
		{
			string idx = idxExpression.IDX.val;
			// A missing [offset] evaluates to null, giving offset 0; an offset given as a series
			// uses its last bar.
			int offset = (int)ToDouble(Last(Eval(idxExpression.TimeOffset)));
			object value;
			if (Globals.CurrentFileContent.Idxes.ContainsKey(idx))
			{
				value = Pack(Globals.CurrentFileContent.Idxes[idx].TempValList);
			}
			else
			{
				// The resolved namespace is stored on the node, so the search runs only once per
				// expression.
				if (string.IsNullOrEmpty(idxExpression.NameSpace))
					idxExpression.NameSpace = FindNamespace(idx);
				List<object> paras = null;
				if (idxExpression.ParamList != null && !idxExpression.ParamList.IsNull)
				{
					paras = new List<object>();
					for (Expression p = idxExpression.ParamList; p != null && !p.IsNull; p = (Expression)p.Sibling)
						paras.Add(Scalar(Eval(p)));
				}
				// 被引用的指标算整条序列，不受调用处的范围限制
				List<Range> ranges = Globals.RangeStack;
				Range all = new Range();
				all.Type = RangeType.All;
				Globals.RangeStack = new List<Range>();
				Globals.RangeStack.Add(all);
				try
				{
					value = new Traverse().GetIdxResult(idxExpression.NameSpace, idx, offset, paras, ReturnMode.Inside);
				}
				finally
				{
					Globals.RangeStack = ranges;
				}
			}
			// Both branches are shifted by the offset here; in the Traverse branch the same offset
			// was also passed to GetIdxResult.
			return Shift(value, offset);
		}

		/// <summary>
		/// 未写命名空间时：本文件的命名空间优先，否则须在唯一一个命名空间中
		/// </summary>
		private static string FindNamespace(string idx)
		{
			// Example: if idx exists in namespaces A and B and the current file is in C, the scan
			// finds two and throws. If the current file is in A, A is returned without scanning.
			string ns = Globals.CurrentFileContent.NameSpace;
			if (Globals.NsToIDXTable.ContainsKey(ns) && Globals.NsToIDXTable[ns].ContainsKey(idx))
				return ns;
			ns = null;
			foreach (KeyValuePair<string, SortedDictionary<string, FileContent>> item in Globals.NsToIDXTable)
			{
				if (!item.Value.ContainsKey(idx)) continue;
				if (ns != null) throw new Exception("不确定的idx!");
				ns = item.Key;
			}
			if (ns == null) throw new Exception("调用的指标不存在!");
			return ns;
		}

		#endregion

		#region 逐K线运算

		/// <summary>
		/// 运算符作用于两个值（标量或序列）；有序列时逐K线计算
		/// </summary>
		internal static object Operate(TokenType op, object left, object right)
		{
			// Example: [1,2,3] PLUS the scalar 10 broadcasts the scalar through ElementAt and
			// gives [11,12,13] as double[]. Comparisons come back as bool[] through Pack.
			left = Number(left);
			right = Number(right);
			if (!(left is Array) && !(right is Array))
				return Apply(op, left, right);
			// The length is that of the longer array. The shorter one yields null past its end,
			// which counts as 0 or false.
			int n = Math.Max(left is Array ? ((Array)left).Length : 0, right is Array ? ((Array)right).Length : 0);
			object[] ret = new object[n];
			for (int i = 0; i < n; i++)
				ret[i] = Apply(op, ElementAt(left, i), ElementAt(right, i));
			return Pack(ret);
		}

		private static object Apply(TokenType op, object l, object r)
		{
			switch (op)
			{
				case TokenType.PLUS:
					// Any string operand turns PLUS into concatenation.
					if (l is string || r is string) return String.Concat(l, r);
					return ToDouble(l) + ToDouble(r);
				case TokenType.MINUS: return ToDouble(l) - ToDouble(r);
				case TokenType.MUL: return ToDouble(l) * ToDouble(r);
				// This is double division, so dividing by zero yields Infinity or NaN rather than
				// throwing.
				case TokenType.DIV: return ToDouble(l) / ToDouble(r);
				case TokenType.LT: return ToDouble(l) < ToDouble(r);
				case TokenType.GT: return ToDouble(l) > ToDouble(r);
				case TokenType.LTEQ: return ToDouble(l) <= ToDouble(r);
				case TokenType.GTEQ: return ToDouble(l) >= ToDouble(r);
				case TokenType.EQ: return Same(l, r);
				case TokenType.NEQ: return !Same(l, r);
				case TokenType.AND: return ToBool(l) && ToBool(r);
				case TokenType.OR: return ToBool(l) || ToBool(r);
				// NOT looks only at the right operand.
				case TokenType.NOT: return !ToBool(r);
			}
			// Reached for any other token type.
			throw new Exception("错误的运算符: " + op);
		}

		private static bool Same(object l, object r)
		{
			// Strings compare as text, two bools compare directly, and everything else compares as
			// numbers. So true EQ 1 is true, because the bool counts as 1.
			if (l is string || r is string) return String.Equals(Convert.ToString(l), Convert.ToString(r));
			if (l is bool && r is bool) return (bool)l == (bool)r;
			return ToDouble(l) == ToDouble(r);
		}

		/// <summary>
		/// 调用系统函数：实参按形参类型转换（序列/标量互转），结果按 FunOffset 后移
		/// </summary>
		internal static object Invoke(MethodInfo mi, List<object> args, int funOffset)
		{
			// Every formal parameter gets a value. A missing argument is null and is converted
			// like any other, for example to a double[] of Globals.TotalDay zeros.
			ParameterInfo[] ps = mi.GetParameters();
			object[] call = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				call[i] = ToParameter(i < args.Count ? args[i] : null, ps[i].ParameterType);
			object ret;
			try
			{
				// Functions are invoked as static methods, with a null target.
				ret = mi.Invoke(null, call);
			}
			catch (TargetInvocationException e)
			{
				// The wrapper exception is replaced by one carrying the function name and the
				// inner message.
				throw new Exception(mi.Name + ": " + e.InnerException.Message, e.InnerException);
			}
			// The result is normalized to double and shifted by the call's offset.
			return Shift(Number(ret), funOffset);
		}

		private static object ToParameter(object v, Type t)
		{
			v = Number(v);
			if (t == typeof(double[]))
			{
				if (v is double[]) return v;
				// A scalar or null is expanded to Globals.TotalDay bars; an array keeps its own
				// length.
				double[] ret = new double[v is Array ? ((Array)v).Length : Globals.TotalDay];
				for (int i = 0; i < ret.Length; i++)
					ret[i] = ToDouble(ElementAt(v, i));
				return ret;
			}
			if (t == typeof(bool[]))
			{
				if (v is bool[]) return v;
				bool[] ret = new bool[v is Array ? ((Array)v).Length : Globals.TotalDay];
				for (int i = 0; i < ret.Length; i++)
					ret[i] = ToBool(ElementAt(v, i));
				return ret;
			}
			// Scalar parameters take the last bar's value; for example, a series [3,5,8] passed to
			// an int parameter becomes 8.
			if (t == typeof(int)) return (int)ToDouble(Last(v));
			if (t == typeof(double)) return ToDouble(Last(v));
			if (t == typeof(bool)) return ToBool(Last(v));
			if (t == typeof(string)) return Convert.ToString(Last(v));
			// Any other parameter type receives the value unchanged.
			return v;
		}

		/// <summary>
		/// 序列后移 n 根K线：第 i 根取原第 i-n 根，移出范围的为 0/false
		/// </summary>
		internal static object Shift(object v, int n)
		{
			Array src = v as Array;
			// Example: [1,2,3,4] with n = 1 gives [0,1,2,3], and with n = -1 gives [2,3,4,0]. When
			// |n| is at or beyond the length, every element keeps its default, which is null for
			// string[].
			if (n == 0 || src == null) return v;
			Array ret = Array.CreateInstance(src.GetType().GetElementType(), src.Length);
			if (n > 0)
				Array.Copy(src, 0, ret, Math.Min(n, src.Length), Math.Max(0, src.Length - n));
			else
				Array.Copy(src, Math.Min(-n, src.Length), ret, 0, Math.Max(0, src.Length + n));
			return ret;
		}

		/// <summary>
		/// 逐K线的值表装成 double[]、bool[] 或 string[]（混有数值时布尔按 1/0）
		/// </summary>
		internal static object Pack(IList<object> list)
		{
			// An empty list is not all-bool and comes back as an empty double[]. A null element
			// rules out bool[] and becomes 0 in a double[].
			bool allBool = list.Count != 0, anyString = false;
			foreach (object o in list)
			{
				if (o is string) anyString = true;
				if (!(o is bool)) allBool = false;
			}
			// Strings take precedence: [1.0, "a"] becomes ["1", "a"].
			if (anyString)
			{
				string[] s = new string[list.Count];
				for (int i = 0; i < s.Length; i++) s[i] = Convert.ToString(list[i]);
				return s;
			}
			if (allBool)
			{
				bool[] b = new bool[list.Count];
				for (int i = 0; i < b.Length; i++) b[i] = (bool)list[i];
				return b;
			}
			// A mix of bools and numbers, such as [true, 2.0], becomes [1, 2].
			double[] d = new double[list.Count];
			for (int i = 0; i < d.Length; i++) d[i] = ToDouble(list[i]);
			return d;
		}

		/// <summary>
		/// 整数、单精度按 double 计
		/// </summary>
		private static object Number(object v)
		{
			if (v is int || v is float || v is long || v is decimal) return Convert.ToDouble(v);
			return v;
		}

		private static object ElementAt(object v, int i)
		{
			Array a = v as Array;
			if (a == null) return v;
			// A scalar stands for the same value on every bar; past an array's end the result is
			// null.
			return i < a.Length ? a.GetValue(i) : null;
		}

		private static object Last(object v)
		{
			Array a = v as Array;
			if (a == null) return v;
			// An empty array has no last value and yields null.
			return a.Length == 0 ? null : a.GetValue(a.Length - 1);
		}

		internal static object Scalar(object v)
		{
			return Number(Last(v));
		}

		internal static double ToDouble(object v)
		{
			// Null and strings count as 0 in arithmetic, whatever the string holds.
			if (v == null || v is string) return 0;
			if (v is bool) return (bool)v ? 1 : 0;
			return Convert.ToDouble(v);
		}

		internal static bool ToBool(object v)
		{
			if (v is bool) return (bool)v;
			// A string is true when it is non-empty.
			if (v is string) return ((string)v).Length != 0;
			return ToDouble(v) != 0;
		}

		#endregion
	}
}
