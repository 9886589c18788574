/*
 * Represents a lexed token: its kind, column, line, text and literal value, plus a next reference
 * for chaining tokens. TRUE and FALSE tokens always get fixed text and boolean literals. ToString
 * prints the text, the literal, an operator symbol or the kind name, depending on the kind.
 */
using System;

namespace BRITEZA.XTrend.FS.Core
{
	public class Token
	{		
		// 2005.08.11
		public TokenType kind;
		
		public System.Drawing.Point EndLocation {
			get {
				// X is the column just past the token: col plus the text length, or col + 1 when
				// there is no text. For example, col 5 with val abc gives (8, line).
				return new System.Drawing.Point(val == null ? col + 1 : col + val.Length, line);
			}
		}
		
		public System.Drawing.Point Location {
			get {
				return new System.Drawing.Point(col, line);
			}
		}
		
		//S2005.08.12
		public int col;
		public int line;
		public object literalValue;
		public string val;
		
		public Token next;
		
		public Token(TokenType kind):this(kind, 0, 0)
		{
		}
		
		public Token(TokenType kind, int col, int line):this(kind, col, line, null)
		{
		}
		
		public Token(TokenType kind, int col, int line, string val):this(kind, col, line, val, null)
		{
		}
		
		public Token(TokenType kind, int col, int line, string val, object literalValue)
		{
			this.kind = kind;
			this.col = col;
			this.line = line;
			this.val = val;
			this.literalValue = literalValue;
			// This overrides whatever val and literalValue were passed in, so boolean tokens carry
			// a bool literal.
			if (this.kind == TokenType.TRUE)
			{
				this.val = "TRUE";
				this.literalValue = true;
			}
			else if (this.kind == TokenType.FALSE)
			{
				this.val = "FALSE";
				this.literalValue = false;
			}
		}
		
		public override string ToString()
		{
			switch (kind)
			{
			case TokenType.ID:
				return String.Format("{0}", val);
			case TokenType.NUM:
				return String.Format("{0}", literalValue);
			case TokenType.FUNNAME:
				return String.Format("{0}", val);
			}
			switch (kind)
			{
			case TokenType.LT:
				return String.Format("<");
			case TokenType.GT:
				return String.Format(">");
			case TokenType.GTEQ:
				return String.Format(">=");
			case TokenType.LTEQ:
				return String.Format("<=");
			case TokenType.EQ:
				return String.Format("==");
			case TokenType.NEQ:
				return String.Format("<>");
			case TokenType.OR:
				return String.Format("|");
			case TokenType.AND:
				return String.Format("&");
			}
			// Any other kind prints its enum name.
			return String.Format("{0}", kind);
		}
	}
}
