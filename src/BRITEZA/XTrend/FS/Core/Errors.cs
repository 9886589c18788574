namespace BRITEZA.XTrend.FS.Core
{
	/// <summary>
	/// 源文本
	/// </summary>
	public enum TextState
	{
		/// <summary>
		/// 本地指标
		/// </summary>
		Test,
		/// <summary>
		/// 引用指标
		/// </summary>
		Lib
	}

	/// <summary>
	/// 支持的语言
	/// </summary>
	public enum SupportedLanguage
	{
		FS,
	}

	/// <summary>
	/// 所有的Token类型，用于词法解析器返回TokenType类型的数据
	/// </summary>
	public enum TokenType
	{
		/// <summary>
		/// Keywords come first, then identifiers and literals, then operators and punctuation.
		/// </summary>
		ERROR_TOKEN, ENDFILE, IF, THEN, ELSE, ENDIF, DO, WHILE, ENDWHILE,
		BREAK, CONTINUE, VAR, RES, PARA, CODE, END, NAMESPACE, FUNNAME,

		ID, NUM,
		ASSIGN, EQ, GT, LT, GTEQ, LTEQ, NEQ, PLUS, MINUS, MUL, DIV, LPAREN,
		RPAREN, SEMI, LIDX, RIDX, AND, OR, COMMA, STRING, NOT, DOT, TRUE, FALSE
	};
}
