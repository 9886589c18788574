using System.Drawing;

namespace BRITEZA.XTrend.FS.Core
{
	/// <summary>
	/// 语法树中的节点类有如下的主要说明类型：
	/// 语句声明
	/// 表达式声明
	/// 声明树节点的子女个数（MAXCHILDREN）
	/// 指明兄弟节点
	/// 子女节点
	/// 判断是否为多子女(isMultiChildren)
	/// 联合确定节点的运算符
	/// 或者可以确定节点的类型
	/// </summary>
	public enum NodeKind
	{
		StmtK, ExpK, FunK, IdxK
	};

	/// <summary>
	/// 区域类型
	/// </summary>
	public enum RangeType
	{
		All,
		Part,
		None,
	};

	public enum StmtKind
	{
		NullK, IfK, WhileDoK, DoWhileK, AssignK, BreakK, ContinueK, CodeK
	};

	/// <summary>
	/// VarK表示程序中由用户申明出来的变量
	/// </summary>
	public enum DeclareKind
	{
		/// <summary>
		/// 变量
		/// </summary>
		VarK,
		/// <summary>
		/// 参数
		/// </summary>
		ParaK,
		/// <summary>
		/// 临时
		/// </summary>
		TempK,
		/// <summary>
		/// 返回结果
		/// </summary>
		ResK
	}

	/// <summary>
	/// OpK表示一个运算符;所有的运算符均在YACC中定义了用的全局变量，在此不做详细介绍
	/// </summary>
	public enum ExpKind
	{
		/// <summary>
		/// 常量
		/// </summary>
		ConstK,
		/// <summary>
		/// 运算符
		/// </summary>
		OpK,
		/// <summary>
		/// 标识符
		/// </summary>
		IdK
	}

	/// <summary>
	/// ExpType：
	/// 在表达式树节点中存储数据类型所需的信息
	/// </summary>
	internal enum ExpType
	{
		Void, Interger, Float, Bool, String
	}

	public enum ConstExpKind
	{
		UnknownK, NumK, StringK, BoolK
	};

	public enum ReturnType
	{
		UnknownK, StringK, NumberK, BoolK, MixTypeK
	};

	/// <summary>
	/// Selects the shape of the result that GetIdxResult returns.
	/// </summary>
	public enum ReturnMode
	{
		/// <summary>
		/// Point returns one value at the date offset, Line the raw cached list, and Inside a typed
		/// array.
		/// </summary>
		Point, Line, Inside
	};

	/// <summary>
	/// Callback for reporting an error with its position and text.
	/// </summary>
	public delegate void ErrorMsgProc(int line, int col, string msg);

	/// <summary>
	/// Callback for reporting an error at a position by token type.
	/// </summary>
	public delegate void ErrorCodeProc(int line, int col, TokenType n);
}
