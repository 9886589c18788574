/*
 * Turns FS script text into tokens, one per call to Next. Next skips blanks, line ends, '//'
 * comments and '{...}' comments. It then dispatches on the first remaining character to read an
 * identifier, a number, a quoted string or an operator. Identifiers are upper-cased and classified
 * as keyword, function name or plain ID through Globals tables. Errors are recorded in the
 * inherited errors collection and scanning continues. A DOT met while reading a number is held in
 * pendingToken and handed out first by the next call. At end of input an ENDFILE token is
 * returned.
 */
using System;
using System.IO;
using BRITEZA.Collections.Generic;
using BRITEZA.XTrend.FS.DataInterface;
using System.Globalization;

namespace BRITEZA.RENRILIN.FS.SLNCore
{
    /// <summary>
    /// Next overrides AbstractLexer; sb, originalValue, errors, Line and Col used below come from
    /// that base class.
    /// </summary>
    internal sealed class Lexer: AbstractLexer
    {
        // 标识符最大长度
        const int MAX_IDENTIFIER_LENGTH =  512;
        
        // 用于读取标识符的缓冲区
        char[] identBuffer =  new char[MAX_IDENTIFIER_LENGTH];
        
        // 数字之后读到的点号分词，下次调用 Next() 时返回
        Token pendingToken;
        
        #region Constructors.
        /// <summary>
        /// 构建词法分析器。
        /// </summary>
        /// <param name="reader">文本代码</param>
        public Lexer(System.IO.TextReader reader):base(reader)
        {}
        #endregion
        
        #region Methods.
        
        #region Next()
        /// <summary>
        /// 读取下一分词。
        /// </summary>
        /// <returns>下一分词。不存在返回<c>null</c>。</returns>
        override protected Token Next()
        {
            if (pendingToken != null)
            {
                Token pending = pendingToken;
                pendingToken = null;
                return pending;
            }
            int peek;
            // 读取下一个字符。
			// 下一个字符可以是下面5种情况：
			// 1. 空格，Tab，或者空行。
			// 2. 双引号，表示一个字符串。
			// 3. 斜扛，表示单行注释。
			// 4. 大括号，表示一个多行注释。
			// 5. 其他，表示一个词法分析符。
			while((peek = ReaderRead())!=-1)
			{
				switch(peek)
				{
						// 忽略空格，制表符
					case (int)'\t':
					case (int)'\u0020':
						continue;
						
						// 发现一个回车标记。
					case (int)'\r':
					case (int)'\n':
						HandleLineEnd((char)peek);
						continue;
						
						// 双引号，表示一个字符串。
					case (int)'"':
						{
							Token token = ReadString();
							if(token!=null) return token;
						}
						break;
						
						// 斜扛，可能是一个单行注释。
					case (int)'/':
						{
							// One character of lookahead separates a '//' comment from the DIV
							// operator; the second '/' is not consumed here.
							int c = ReaderPeek();
							if(c == '/') // 单行注释
							{
								ReadSingleLineComment();
								continue;
							}
							else // 词法分析符	优先级 / > //
							{
                                Token token = ReadOperator((char)peek);
                                if (token != null) return token;
							}
						}
						break;
						
						// 可能是一个多行注释。
					case (int)'{':
						// Everything from '{' to the next '}' is skipped. Braces do not nest, so
						// '{a{b}c}' ends at the first '}' and leaves 'c}' to be tokenized.
						ReadMultiLineComment();
						continue;
						
					default:
						char ch = (char)peek;
						if (char.IsLetter(ch) || ch=='_')
						{
							// The column is Col-1 because the first letter has already been read.
							int col = Col-1;
							int line = Line;
							string text = ReadIdent(ch);
                            TokenType type;
                            // Lookups use the upper-cased text, so keywords and function names are
                            // case-insensitive: 'ma' and 'MA' yield the same token, and ID and
                            // FUNNAME tokens carry the upper-cased text.
                            if (Globals.TokenList.TryGetValue(text.ToUpper(),out type))
                            {
								// Keyword tokens carry no text; the Token constructor fills val
								// only for TRUE and FALSE.
								return new Token(type, col, line);
							}
							else if (Globals.FunctionSet.Contains(text.ToUpper()))
							{
                                return new Token(TokenType.FUNNAME, col, line, text.ToUpper());
							}
							else
							{
                                return new Token(TokenType.ID, col, line, text.ToUpper());
							}
						}
						else if (char.IsDigit(ch))
						{
							Token token = ReadDigit(ch, Col-1);
							if (token != null) return token;
						}
						else
						{
							// Any other character becomes an operator token, or ERROR_TOKEN if
							// ReadOperator does not recognise it.
							Token token = ReadOperator((char)peek);
							if (token != null) return token;
						}
						break;
				}
			}

			// 到文件尾
			return new Token(TokenType.ENDFILE, this.Col, this.Line, string.Empty);
        }
        #endregion
        
        #region ReadIdent(char ch)
        /// <summary>
        /// 读取一个Token：指标、变量、系统函数名，等等。
        /// </summary>
        /// <param name="ch">第一个字符。</param>
        /// <returns>字符串。</returns>
        private string ReadIdent(char ch)
		{
			// 后看一个字符。
			int peek;
			
			// 初始化字符计数器。
			int length = 1;
			
			// 设置缓冲区第一个为传递进来的初始字符。
			identBuffer[0] = ch;
			
			// 通过后看一个字符是否末尾。
			while(IsIdentifierPart(peek=ReaderPeek()))
			{
				// 不是末尾，添加，同时前进一个（用peek所得的数据在分词读取是不需要的）。
				ReaderRead();
				// Past 512 characters, one error is reported and the rest of the identifier is
				// consumed so it does not turn into further tokens. Only the first 512 characters
				// are returned.
				if (length < MAX_IDENTIFIER_LENGTH)
				{
					identBuffer[length++] = (char)peek;
				}
				else
				{
                    errors.Error(Line, Col, "Identifier too long");
				    while(IsIdentifierPart(ReaderPeek()))
					{
						ReaderRead();	// 把字符串剩下的读取完
					}
					break;
				}
			}

			// 返回一个字符串。字符串为：
			// 1. 当前分词的初始字符
			// 2. 缓冲区中当前读取的字符
			return new string(identBuffer, 0, length);
		}
        #endregion
        
        #region ReadDigit(char ch, int x)
        /// <summary>
        /// 读取数字。
        /// </summary>
        /// <param name="ch">第一个数值字符。</param>
        /// <param name="x">列数。</param>
        /// <returns>分词文件。</returns>
        /// <remarks>
        /// <para>这个实现可以分析浮点数。分析之前未读入任何字符。</para>
        /// </remarks>
		private Token ReadDigit(char ch, int x)
		{
			// The line is captured before reading, so the token keeps the line on which the number
			// starts.
			int line = Line;
			
			// 清空 SB。
			sb.Length = 0;
			// 添加第一个数值字符。
			sb.Append(ch);
			
			// 读取整数部分。
			char peekCh =  (char)ReaderPeek();
			// Integer digits are consumed greedily: for '123.45' sb holds '123' and '.' is next.
			while(char.IsDigit((char)ReaderPeek()))
			{
				sb.Append((char)ReaderRead());
			}
			peekCh = (char)ReaderPeek();
			
			Token token = null;
			// The '.' is consumed before the next character is checked. For input such as "5.x"
			// the DOT token built below is held and returned by the next call after NUM 5.
			if(peekCh == '.')
			{
				ReaderRead();
				peekCh= (char)ReaderPeek();
				if(!char.IsDigit(peekCh))
				{
					// 可能是key.cjl*的keyword.cjl形式，即数组中的引用
					token = new Token(TokenType.DOT, Col-1, Line);
					pendingToken = token;
					peekCh='.';
				}
				else
				{
					// The fraction is read into the same buffer, giving '123.45'. A second dot, as
					// in '1.2.3', is left for Next, which reads '.3' as a separate number.
					sb.Append('.');
					// 读取小数部分。
					while(char.IsDigit((char)ReaderPeek()))
					{
						sb.Append((char)ReaderRead());
					}
					peekCh= (char)ReaderPeek();
				}
			}
						
			// 把数据转为Token数据。
			string val = sb.ToString();
			try
			{
				// Invariant culture makes '.' the decimal separator whatever the system locale;
				// '.25' passed in from ReadOperator parses to 0.25.
				return new Token(TokenType.NUM, x, line, val, double.Parse(val, CultureInfo.InvariantCulture));
			}
			catch (Exception)
			{
                // On failure the error is recorded and a NUM token with value 0.0 is still
                // returned, so parsing continues. The NUM literal is always a double, which
                // Parser.number depends on when it unboxes it.
                errors.Error(line, x, string.Format("Can't parse double {0}", val));
                return new Token(TokenType.NUM, x, line, val, 0.0);
			}
		}
        #endregion
        
        #region ReadString()
        /// <summary>
        /// 读取字符串内容。
        /// </summary>
        /// <returns>分词。</returns>
        private Token ReadString()
        {
            int col = Col-1;
            int line = Line;
            
            // 初始化文字与其真实值的SB。
            this.sb.Length = 0;
            this.originalValue.Length = 0;

            // 添加双引号作为文字的开始，提醒在输出真实值时添加。
            this.originalValue.Append('"');
            
            // gotQuotes distinguishes a closing quote from running out of input.
            bool gotQuotes = false;
            int peek;
            char ch;
            
            // 读取到末尾或者读取到结束的双引号。
            while((peek = ReaderRead())!=-1)
            {
                ch = (char)peek;
                // 到达结束双引号，设置结束标记，并添加到真实值中（提醒在输出真实值时添加）。
                if(ch=='"')
                {
                    gotQuotes=true;
                    this.originalValue.Append('"');
                    break;
                }
                // 遇到回车，报告错误，停止分析。
                else if (ch=='\n')
                {
                    // A newline ends the string with an error. The newline is neither stored nor
                    // pushed back.
                    errors.Error(line, col, string.Format("No new line is allowed inside a string literal"));
                    break;
                }
                
                // 添加字符到文本和真实值的组合SB。
                this.originalValue.Append(ch);
                this.sb.Append(ch);
            }
			
			// 报告缺少结束双引号的错误。
			if (!gotQuotes)
				errors.Error(line, col, string.Format("End of file reached inside string literal"));

            // val keeps the quotes and literalValue drops them: for the source text "ab" with its
            // quotes, val is the four characters and literalValue is ab. No escape sequences are
            // processed, so a backslash is kept as is.
            return new Token(TokenType.STRING, col, line, this.originalValue.ToString(), this.sb.ToString());
        }
        #endregion
        
        #region ReadOperator(char ch)
        /// <summary>
        /// 读取操作符。
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private Token ReadOperator(char ch)
        {
            int col = Col-1;
            int line = Line;
            switch (ch) 
            {
			case '+': return new Token(TokenType.PLUS, col, line);
			case '-': return new Token(TokenType.MINUS, col, line);
			case '*': return new Token(TokenType.MUL, col, line);
			case '/': return new Token(TokenType.DIV, col, line);
			case '&': return new Token(TokenType.AND, col,line);
			case '!': return new Token(TokenType.NOT, col, line);
            case '|': return new Token(TokenType.OR, col, line);
			case '>':
				// Two-character operators use one character of lookahead: '>=' gives GTEQ and '>'
				// gives GT. '<' and '=' work the same way, with a lone '=' giving ASSIGN and '=='
				// giving EQ.
				if (ReaderPeek() == '=')
				{
					ReaderRead();
					return new Token(TokenType.GTEQ, col, line);
				}
				return new Token(TokenType.GT, col, line);
			case '<':
				if (ReaderPeek() == '=')
				{
					ReaderRead();
					return new Token(TokenType.LTEQ, col, line);
				}
				return new Token(TokenType.LT, col, line);
			case '=':
				if (ReaderPeek() == '=')
				{
					ReaderRead();
					return new Token(TokenType.EQ, col, line);
				}
				return new Token(TokenType.ASSIGN, col, line);
			case ';':
				return new Token(TokenType.SEMI, col, line);
            case ',':
				return new Token(TokenType.COMMA, col, line);
            case '.':
              // A dot followed by a digit starts a number such as '.25'; otherwise it is a DOT, as
              // in a reference like A.B. The peek > 0 test excludes the -1 returned at end of
              // input.
              int peek = ReaderPeek();
                //.25
              if(peek>0 && char.IsDigit((char)peek)) return ReadDigit('.', Col-1);
				return new Token(TokenType.DOT, col, line);
            case ')':
				return new Token(TokenType.RPAREN, col, line);
			case '(':
				return new Token(TokenType.LPAREN, col, line);          
            case '[':
                return new Token(TokenType.LIDX, col, line);
            case ']':
                return new Token(TokenType.RIDX, col, line);
            default:
                // Unknown characters give ERROR_TOKEN; no error is recorded here, so the parser
                // reports it when it meets the token.
                return new Token(TokenType.ERROR_TOKEN,col,line);
			}
        }
        #endregion
        
        #region ReadSingleLineComment()
        /// <summary>
        /// 读取单行注释。
        /// </summary>
		private void ReadSingleLineComment()
		{
			SkipToEOL();
		}
        #endregion
        
        #region ReadMultiLineComment()
        /// <summary>
        /// 读取多行注释。
        /// </summary>
		private void ReadMultiLineComment()
		{
			int ch;
			// Reads up to and including '}'. Only reaching end of input first counts as an error.
			while((ch=ReaderRead())!=-1)
			{
				if((char)ch == '}') return;
			}
			
			errors.Error(Line, Col, string.Format("Reached EOF before the end of a multiline comment"));
		}
        #endregion
        
		#endregion
    }
}
