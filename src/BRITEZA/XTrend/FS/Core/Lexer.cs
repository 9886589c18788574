/*
 * Turns source text into tokens, one per call to Next(), which skips blanks, line ends and both
 * comment forms, then hands off to a reader chosen by the first character. Identifiers become
 * keyword tokens, FUNNAME tokens or ID tokens, and their text is upper-cased. Numbers, strings and
 * operators each have their own reader. The reader helpers and the shared builders sb and
 * originalValue come from AbstractLexer. After a number, a dot that is not followed by a digit is
 * held in pendingToken, so that it comes out as a separate token on the next call.
 */
namespace BRITEZA.XTrend.FS.Core
{
	using System;
	using System.IO;
	using System.Globalization;
	
	internal sealed class Lexer : AbstractLexer 
	{
		/// <summary>
		/// ReadIdent keeps at most this many characters of an identifier. Any longer identifier is
		/// reported once and cut to this length.
		/// </summary>
		private const int MAX_IDENTIFIER_LENGTH = 512;
		private char[] identBuffer = new char[MAX_IDENTIFIER_LENGTH];
		// A DOT read after a number, returned by the next call to Next().
		private Token pendingToken;
		
		public Lexer(TextReader reader) : base(reader) {}
		
		protected override Token Next()
		{
			// A DOT held back by ReadDigit must come out before any more input is read, or the
			// token order would break.
			if (pendingToken != null)
			{
				Token pending = pendingToken;
				pendingToken = null;
				return pending;
			}
			int curChar;			
			// Whitespace, line ends and comments `continue` the loop, so one call can skip many
			// characters before it returns a token.
			while ((curChar = ReaderRead()) != -1) 
			{
				Token ret=null;
				switch (curChar) {
					case '/':
					{                   
						char nextChar = (char)ReaderPeek();
						if (nextChar == '/') {
							ReadSingleLineComment();
							continue;
						}
						ret = ReadOperator('/');
						break;
					}
					// A '{' opens a comment that runs to the first '}'. Braces do not nest, so "{
					// a { b } c }" ends the comment at the first '}' and leaves " c }" to be
					// lexed.
					case '{':
						ReadMultiLineComment();
						continue;

					case '\t':
					case ' ':
						continue;

					case '\r':
					case '\n':
						HandleLineEnd((char)curChar);
						continue;

					case '"':
						ret = ReadString();
						break;
					default:
						char ch = (char)curChar;
						
						if (Char.IsLetter(ch) || ch == '_') 
						{
							
							// The first character has already been read, so the token's column is
							// taken as Col - 1.
							int x = Col - 1;
							int y = Line;
							string s = ReadIdent(ch);
							TokenType t;
							// Lookups use the upper-cased text, so "if", "If" and "IF" give the
							// same keyword. Function and ID tokens also carry the upper-cased
							// text, so declared names match regardless of case.
							if( Globals.TokenList.TryGetValue(s.ToUpper(),out t) )
							{
								return new Token(t, x, y);
							}
							else if(Globals.FunctionSet.Contains(s.ToUpper()))
							{
								return new Token(TokenType.FUNNAME, x, y, s.ToUpper());
							}
							else
							{
								return new Token(TokenType.ID, x, y, s.ToUpper());
							}
							
						}
                        else if (Char.IsDigit(ch))
                        {
                            // A leading '.' followed by a digit, as in ".5", is handled instead
                            // through ReadOperator.
                            ret = ReadDigit(ch, Col - 1);
                        }
                        else
						{
							ret = ReadOperator(ch);
						}
						break;
				}
				if (ret != null) 
				{
					return ret;
				}
			}
			// When the reader runs out, the parser receives ENDFILE with an empty value.
			return new Token(TokenType.ENDFILE, Col, Line, string.Empty);
		}

		
		private string ReadIdent(char ch)
		{
			int nextChar;
			identBuffer[0] = ch;
			int identLength = 1;
			
			// read everything that belongs to this identifier into the ident buffer
			while (IsIdentifierPart(nextChar = ReaderPeek())) {
				ReaderRead();
				
				// Once 512 characters are stored, the error is reported and the rest of the
				// identifier is consumed without being stored. This keeps the tail from being
				// lexed as a new token.
				if (identLength < MAX_IDENTIFIER_LENGTH) {
					identBuffer[identLength++] = (char)nextChar;
				} else {
					errors.Error.Invoke(Line, Col, string.Format("Identifier too long"));
					// skip the remaining chars.
					while (IsIdentifierPart(ReaderPeek())) {
						ReaderRead();
					}
					break;
				}
			}
			return new string(identBuffer, 0, identLength);
		}
		// number read!!
		private Token ReadDigit(char ch, int x)
		{
			int y = Line;
			sb.Length = 0;
			sb.Append(ch);
			char nextch = (char)ReaderPeek(); // Ignore errors
			while (Char.IsDigit((char)ReaderPeek())) {
				sb.Append((char)ReaderRead());
			}
			nextch = (char)ReaderPeek();
			
			Token ret = null;
			// The dot is consumed before it is checked. For "3.x", the '.' is gone and 'x' is not
			// a digit, so NUM "3" is returned now and the DOT waits in pendingToken. For "3.25",
			// the digits go into the same number.
			if (nextch == '.') {
				ReaderRead();
				nextch =(char) ReaderPeek();
				if (!char.IsDigit(nextch) )
				{
					ret = new Token(TokenType.DOT, Col - 1, Line);
					pendingToken = ret;
					nextch = '.';
				} else {
					sb.Append('.');
					while (Char.IsDigit((char)ReaderPeek())) {
						sb.Append((char)ReaderRead());
					}
					nextch = (char)ReaderPeek();
				}
			}
			
			string digit = sb.ToString();
			
			try 
			{
				// The parse uses the invariant culture, so '.' is always the decimal separator.
				// The token keeps both the text and the parsed double.
				return new Token(TokenType.NUM, x, y, digit,double.Parse(digit,CultureInfo.InvariantCulture));
			
			} 
			catch (Exception) 
			{
				// If the parse fails, the error is reported and the token still goes out as NUM
				// with value 0.0, so parsing can continue.
				errors.Error.Invoke(y, x, string.Format("Can't parse double {0}", digit));
				return new Token(TokenType.NUM, x, y, digit, 0.0);
			}
		}
		
		/// <summary>
		/// Reads up to the closing quote, with no escape sequences. originalValue keeps the quotes,
		/// for example "\"ab\"", while sb keeps only the content "ab" as the literal value.
		/// </summary>
		private Token ReadString()
		{
			int x = Col - 1;
			int y = Line;
			sb.Length = 0;
			originalValue.Length = 0;
			originalValue.Append('"');
			
			bool terminated = false;
			
			int nextChar;
			while ((nextChar = ReaderRead()) != -1) 
			{
				char ch = (char)nextChar;
				if (ch == '"') 
				{
					terminated = true;
					originalValue.Append('"');
					break;
				}
				// A raw newline stops the literal and is reported, and the newline itself is
				// consumed here.
				if (ch == '\n')
				{
					errors.Error.Invoke(y, x, string.Format("No new line is allowed inside a string literal"));
					break;
				}
				originalValue.Append(ch);
				sb.Append(ch);
			}
			
			if (!terminated) 
			{
				errors.Error.Invoke(y, x, string.Format("End of file reached inside string literal"));
			}

			return new Token(TokenType.STRING, x, y, originalValue.ToString(), sb.ToString());
		}
		
		/// <summary>
		/// Single characters map straight to token kinds. Only '&lt;', '&gt;' and '=' peek one
		/// character ahead, for "&lt;=", "&lt;&gt;", "&gt;=" and "==". A lone '=' is assignment,
		/// and any unknown character becomes ERROR_TOKEN instead of being dropped.
		/// </summary>
		private Token ReadOperator(char ch)
		{
			int x = Col - 1;
			int y = Line;
			
			int nextChar2;
			switch (ch)
			{
				case '+':
					return new Token(TokenType.PLUS,x,y);
				case '-':
					return new Token(TokenType.MINUS,x,y);
				case '*':
					return new Token(TokenType.MUL,x,y);
				case '/':
					return new Token(TokenType.DIV,x,y);
                case '<':
                    // "<>" is the not-equal operator. It is checked before falling back to plain
                    // '<'.
                    switch (ReaderPeek())
                    {
                        case '=':
                            ReaderRead();
                            return new Token(TokenType.LTEQ, x, y);

                        case '>':
                            ReaderRead();
                            return new Token(TokenType.NEQ, x, y);

                        default:
                            return new Token(TokenType.LT, x, y);
                    }
                case '>':
                    if (ReaderPeek() == '=')
                    {
                        ReaderRead();
                        return new Token(TokenType.GTEQ, x, y);
                    }
                    return new Token(TokenType.GT, x, y);
				case '=':
					if(ReaderPeek()=='=')
					{		
						ReaderRead();
						return new Token(TokenType.EQ,x,y);
					}
					return new Token(TokenType.ASSIGN,x,y);
				case '&':
					return new Token(TokenType.AND,x,y);
				case '!':
					return new Token(TokenType.NOT,x,y);
				case '|':
					return new Token(TokenType.OR,x,y);
				case ';':
					return new Token(TokenType.SEMI,x,y);
				case ',':
					return new Token(TokenType.COMMA,x,y);
				case '.':
					// The peek gives -1 at end of input. The > 0 test keeps that from being cast
					// to a char and tested as a digit.
					nextChar2 = ReaderPeek();
					if(nextChar2 > 0 && Char.IsDigit((char)nextChar2))
					{
						// A '.' followed by a digit starts a number such as ".5", which parses to
						// 0.5. The '.' becomes the first character in sb.
						return ReadDigit('.',Col - 1);
					}
					return new Token(TokenType.DOT,x,y);
				case ')':
					return new Token(TokenType.RPAREN,x,y);
				case '(':
					return new Token(TokenType.LPAREN,x,y);
				case '[':
					return new Token(TokenType.LIDX,x,y);
				case ']':
					return new Token(TokenType.RIDX,x,y);
				default:
					return new Token(TokenType.ERROR_TOKEN, x, y);
			}
		}
		
		private void ReadSingleLineComment()
		{
			SkipToEOL();
		}
		
		void ReadMultiLineComment()
		{
			int curChar;
			// Consumes characters through the first '}'. If input runs out first, the error is
			// reported at the position where it ran out.
			while ((curChar=ReaderRead()) != -1) 
			{
				char ch = (char)curChar;
				if (ch == '}') 
				{
					return;
				}
			}
			errors.Error.Invoke(Line, Col, string.Format("Reached EOF before the end of a multiline comment"));
		}
	}
}
