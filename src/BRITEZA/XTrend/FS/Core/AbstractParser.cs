/*
 * Base for parsers: it takes the lexer's Errors as its own, so lexical and syntax errors land in
 * one list with one count. Dispose closes the lexer along with it.
 */
namespace BRITEZA.XTrend.FS.Core
{
	/// <summary>
	/// 语法分析器的基类：持有词法分析器，与它共用一个错误集合。
	/// </summary>
	public abstract class AbstractParser : IParser
	{
		protected ILexer lexer;
		protected Errors errors;

		protected AbstractParser(ILexer lexer)
		{
			this.lexer = lexer;
			this.errors = lexer.Errors;
		}

		public Errors Errors {
			get {
				return errors;
			}
		}

		public ILexer Lexer {
			get {
				return lexer;
			}
		}

		public abstract void Parse();

		public abstract Expression ParseExpression();

		/// <summary>
		/// 当前Token是所需种类时读过它，否则在当前Token处报告缺少该种类（不前进）
		/// </summary>
		protected void Expect(TokenType type)
		{
			// On a mismatch the token is not consumed, so parsing carries on at the same token
			// after the error is recorded.
			if (lexer.CurrentToken.kind == type)
				lexer.NextToken();
			else
				SynErr(type);
		}

		protected void SynErr(TokenType type)
		{
			SynErr(lexer.CurrentToken.line, lexer.CurrentToken.col, type);
		}

		protected virtual void SynErr(int line, int col, TokenType type)
		{
			errors.SynErr(line, col, type);
		}

		public void Dispose()
		{
			lexer.Dispose();
		}
	}
}
