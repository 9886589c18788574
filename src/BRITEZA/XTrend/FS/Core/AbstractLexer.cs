/*
 * Base for lexers: it reads characters from a TextReader and tracks line and column. It links the
 * tokens it produces through each token's next field, so NextToken and lookahead share one chain.
 * Subclasses supply Next, which reads one token using ReaderRead, ReaderPeek, HandleLineEnd and
 * SkipToEOL. The Errors collection is created here, and a parser built on this lexer reports into
 * the same object.
 */
namespace BRITEZA.XTrend.FS.Core
{
	using System;
	using System.IO;
	using System.Text;

	/// <summary>
	/// 词法分析器的基类：逐字符读取并记录行列（均从1起），
	/// 已读出的Token经 next 相连，NextToken 前进，StartPeek/Peek 向后预读而不前进。
	/// </summary>
	public abstract class AbstractLexer : ILexer
	{
		private TextReader reader;
		private int col = 1;
		private int line = 1;

		private Token lastToken;
		private Token curToken;
		private Token peekToken;

		protected Errors errors = new Errors();
		/// <summary>
		/// 数字、字符串的文字值缓冲
		/// </summary>
		protected StringBuilder sb = new StringBuilder();
		/// <summary>
		/// 字符串连同引号的原始文字
		/// </summary>
		protected StringBuilder originalValue = new StringBuilder();

		protected AbstractLexer(TextReader reader)
		{
			this.reader = reader;
		}

		public Errors Errors {
			get {
				return errors;
			}
		}

		public Token LastToken {
			get {
				return lastToken;
			}
		}

		public Token CurrentToken {
			get {
				return curToken;
			}
		}

		/// <summary>
		/// 下一个要读的字符所在列
		/// </summary>
		protected int Col {
			get {
				return col;
			}
		}

		protected int Line {
			get {
				return line;
			}
		}

		/// <summary>
		/// 从源文本读出下一个Token
		/// </summary>
		protected abstract Token Next();

		/// <summary>
		/// The first call reads the first token. Later calls reuse a token already linked by Peek
		/// before reading a new one, so tokens seen during lookahead are neither read twice nor
		/// lost. LastToken keeps the previous token.
		/// </summary>
		public Token NextToken()
		{
			if (curToken == null) {
				curToken = Next();
			} else {
				lastToken = curToken;
				if (curToken.next == null)
					curToken.next = Next();
				curToken = curToken.next;
			}
			return curToken;
		}

		public void StartPeek()
		{
			peekToken = curToken;
		}

		/// <summary>
		/// StartPeek must have been called after a current token exists. Each Peek steps one
		/// further along the chain and reads from the source only when the chain ends there.
		/// CurrentToken does not move.
		/// </summary>
		public Token Peek()
		{
			if (peekToken.next == null)
				peekToken.next = Next();
			peekToken = peekToken.next;
			return peekToken;
		}

		/// <summary>
		/// The column advances only when a character was actually read, so reaching the end (-1)
		/// leaves Col unchanged.
		/// </summary>
		protected int ReaderRead()
		{
			int ch = reader.Read();
			if (ch != -1)
				col++;
			return ch;
		}

		protected int ReaderPeek()
		{
			return reader.Peek();
		}

		/// <summary>
		/// 读到 '\r' 或 '\n' 后换行；"\r\n" 只算一次
		/// </summary>
		protected void HandleLineEnd(char ch)
		{
			// The '\n' of a "\r\n" pair is read straight from the reader, bypassing ReaderRead,
			// because line and column are reset just below anyway.
			if (ch == '\r' && reader.Peek() == '\n')
				reader.Read();
			line++;
			col = 1;
		}

		protected bool IsIdentifierPart(int ch)
		{
			return ch == '_' || (ch != -1 && Char.IsLetterOrDigit((char)ch));
		}

		/// <summary>
		/// 跳过本行余下的字符，连同行尾
		/// </summary>
		protected void SkipToEOL()
		{
			// At end of input the loop just stops, without any line change.
			int ch;
			while ((ch = ReaderRead()) != -1) {
				if (ch == '\r' || ch == '\n') {
					HandleLineEnd((char)ch);
					return;
				}
			}
		}

		public void Dispose()
		{
			reader.Close();
		}
	}
}
