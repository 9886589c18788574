/*
 * Expression node types: an abstract base whose Null returns the single NullExpression, an
 * operator node, and leaf nodes for constants, VAR variables and PARA parameters. NullExpression
 * is the sentinel that ends Sibling chains. Its private constructor makes Instance the only
 * object, so code can stop on it by reference or through IsNull. Visiting it returns null without
 * calling the visitor. Every other node's AcceptVisitor calls the visitor overload for its own
 * type, which is how AstVisitor chooses how to evaluate it.
 */
using System;

namespace BRITEZA.XTrend.FS.Core
{
	/// <summary>
	/// 表达式节点的基类；参数表经 Sibling 相连，以 Expression.Null 结尾
	/// </summary>
	public abstract class Expression : AbstactNode
	{
		public static NullExpression Null {
			get {
				return NullExpression.Instance;
			}
		}
	}

	public class NullExpression : Expression
	{
		static NullExpression nullExpression = new NullExpression();

		public static NullExpression Instance {
			get {
				return nullExpression;
			}
		}

		public override bool IsNull {
			get {
				return true;
			}
		}

		NullExpression()
		{
		}

		public override object AcceptVisitor(IAstVisitor visitor, object data)
		{
			return null;
		}

		public override string ToString()
		{
			return "[NULL]";
		}
	}

	/// <summary>
	/// 运算：Left Op Right；NOT 只有 Right
	/// </summary>
	public class OpExpression : Expression
	{
		private Token op;
		private Expression left;
		private Expression right;

		public Token Op {
			get {
				return op;
			}
			set {
				op = value;
			}
		}

		public Expression Left {
			get {
				return left;
			}
			set {
				left = value;
			}
		}

		public Expression Right {
			get {
				return right;
			}
			set {
				right = value;
			}
		}

		public override object AcceptVisitor(IAstVisitor visitor, object data)
		{
			return visitor.Visit(this, data);
		}

		public override string ToString()
		{
			// With no left operand (the NOT form) the operator is printed straight before the
			// right side. Binary forms are wrapped in parentheses so nesting shows the grouping.
			if (left == null)
				return String.Format("{0}{1}", op, right);
			return String.Format("({0} {1} {2})", left, op, right);
		}
	}

	/// <summary>
	/// 常量：数字、字符串、TRUE/FALSE，值在 Const.literalValue
	/// </summary>
	public class ConstExpression : Expression
	{
		private Token constToken;

		public Token Const {
			get {
				return constToken;
			}
			set {
				constToken = value;
			}
		}

		public override object AcceptVisitor(IAstVisitor visitor, object data)
		{
			return visitor.Visit(this, data);
		}

		public override string ToString()
		{
			// Numbers print through the token's own ToString, and other constants as their raw
			// text.
			return constToken.kind == TokenType.NUM ? constToken.ToString() : constToken.val;
		}
	}

	/// <summary>
	/// 本文件 VAR 声明的变量
	/// </summary>
	public class VarExpression : Expression
	{
		private Token var;

		public Token Var {
			get {
				return var;
			}
			set {
				var = value;
			}
		}

		public override object AcceptVisitor(IAstVisitor visitor, object data)
		{
			return visitor.Visit(this, data);
		}

		public override string ToString()
		{
			return var.ToString();
		}
	}

	/// <summary>
	/// 本文件 PARA 声明的参数
	/// </summary>
	public class ParaExpression : Expression
	{
		private Token param;

		public Token Param {
			get {
				return param;
			}
			set {
				param = value;
			}
		}

		public override object AcceptVisitor(IAstVisitor visitor, object data)
		{
			return visitor.Visit(this, data);
		}

		public override string ToString()
		{
			return param.ToString();
		}
	}
}
