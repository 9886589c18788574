using System;

namespace BRITEZA.XTrend.FS.Core
{
	/// <summary>
	/// 语法解析器
	/// </summary>
	public interface IParser : IDisposable
	{
		/// <summary>
		/// 错误集合
		/// </summary>
		Errors Errors { get; }

		/// <summary>
		///  词法解析器，为开头不能为中间缩进
		/// </summary>
		ILexer Lexer { get; }

		/// <summary>
		/// 解析
		/// </summary>
		void Parse();

		/// <summary>
		/// Parses only a single expression.
		/// </summary>
		Expression ParseExpression();
	}

	public interface ILexer : IDisposable
	{
		/// <summary>
		/// 解析过程中遇到的错误
		/// </summary>
		Errors Errors { get; }

		Token LastToken { get; }

		Token CurrentToken { get; }

		/// <summary>
		/// 当前token保持不变，预读取下一个Token
		/// </summary>
		void StartPeek();

		/// <summary>
		/// Returns the next token without consuming it; StartPeek resets the peek position.
		/// </summary>
		Token Peek();

		/// <summary>
		/// Consumes and returns the next token.
		/// </summary>
		Token NextToken();
	}
}
