/*
 * ParserFactory builds a Lexer and Parser for FS text, and Parser turns one script into a
 * symbol-table entry holding an expression tree. Parse first reads the header: NAME and an ID that
 * becomes the key in Globals.SymTable, then PERIOD declarations up to CODE. It then parses one
 * expression up to END, which must be followed by ENDFILE. On success the tree is stored on the
 * new FileContent and the shared current-file globals are cleared; on any error Recover removes
 * the entry again. The expression methods form a recursive-descent chain from OR down to factor,
 * and each binary level builds left-associative OpExpression nodes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using BRITEZA.Collections.Generic;
using BRITEZA.XTrend.FS.DataInterface;


namespace BRITEZA.RENRILIN.FS.SLNCore
{
    #region ParserFactory
    /// <summary>
	/// This is a language parser factory. Languages are supported here are limited.
	/// </summary>
    public class ParserFactory
    {
        /// <summary>构造一个Lexer。</summary>
        /// <param name="language">Lexer Operators所服务的语言。</param>
        /// <returns>Lexer对象。</returns>
        public static ILexer CreateLexer(SupportedLanguage language, TextReader textReader)
        {
            // Only FS is handled; any other value throws NotSupportedException.
            switch (language)
            {
                case SupportedLanguage.FS:
                    return new Lexer(textReader);
            }

            throw new NotSupportedException(language + " not supported.");
        }

        /// <summary>Create Parser Instance with Supported Language.</summary>
        /// <param name="language">Supported Language</param>
        /// <param name="textReader">Text reader</param>
        /// <returns>Parser instance.</returns>
        public static IParser CreateParser(SupportedLanguage language, TextReader textReader)
        {
            // The lexer is created before the language check, so for an unsupported language
            // CreateLexer throws first.
            ILexer lexer = CreateLexer(language, textReader);

            switch (language)
            {
                case SupportedLanguage.FS:
                    return new Parser(lexer);
            }

            throw new NotSupportedException(language + " not supported.");
        }

        /// <summary>Create parser by auto recognizing the language by the file extension.</summary>
        /// <param name="fileName">File name</param>
        /// <returns>A parser instance or null if not found.</returns>
        public static IParser CreateParser(string fileName)
        {
            return CreateParser(fileName, System.Text.Encoding.UTF8);
        }
        
        /// <summary>Create parser by auto recognizing the language by the file extension.</summary>
        /// <param name="fileName">File name</param>
        /// <param name="encoding">Encoding</param>  
        /// <returns>A parser instance or null if not found.</returns>
        public static IParser CreateParser(string fileName, System.Text.Encoding encoding)
        {
            string ext = Path.GetExtension(fileName);
            
            // The extension test ignores case, so '.FS' is accepted. Any other extension returns
            // null without opening the file.
            if (ext.Equals(".fs", StringComparison.InvariantCultureIgnoreCase))
            {
                // Set before parsing because Init_part copies Globals.CurrentFileName into the new
                // FileContent. Callers of the reader-based overload must set it themselves, as
                // SLNVisitor.InitAllSlnFiles does.
                Globals.CurrentFileName = fileName;
                return CreateParser(SupportedLanguage.FS, new StreamReader(fileName, encoding));
            }
            return null;
        }
    }
    #endregion

	#region Parser接口

	/// <summary>解析指标脚本的语法结构。</summary>
	public class Parser: AbstractParser
	{
		#region Constructors
		public Parser(ILexer lexer):base(lexer){}
		#endregion
		
		#region Methods

		#region 符号表

		public void BuildTable()
		{
			// Declarations are parsed only when the name header produced no error.
			Init_part();
			if (errors.count == 0)
			  declaretion();
			#region 声明节点解析
		}
        /// <summary>
        /// 参数初始化
        /// </summary>
		private void Init_part()
		{
		    // Primes the lexer so that CurrentToken holds the first token of the script.
		    lexer.NextToken();
				if(lexer.CurrentToken!=null&&lexer.CurrentToken.kind==TokenType.NAME)//注释部分NAME
				{
				    Expect(TokenType.NAME);
				    // After NAME is consumed the header needs an ID, which becomes the script's
				    // name and its key in the symbol table.
				    if(lexer.CurrentToken != null && lexer.CurrentToken.kind == TokenType.ID)
				    {
				        // 添加到文件之外对象
				        FileContent newFileContent = new FileContent();
				        string id = lexer.CurrentToken.val;
				        newFileContent.FileName = Globals.CurrentFileName;
				        newFileContent.SLNName = id;
				        Globals.CurrentFileContent = newFileContent; 

				        // If the name already exists, an error is recorded and the new content is
				        // not added.
				        if (Globals.SymTable.ContainsKey(id))
				        {
				            errors.Error(0, 0, "重复的指标名称!");
				        }
				        else
				        {
				            Globals.SymTable.Add(id, newFileContent);
				        }
				        lexer.NextToken();
				    }
				    else 
				        errors.Error(0,0,"错误的名称空间!");
				}
				else
				{
					// A script that does not start with NAME records a missing-NAME error.
					SynErr(TokenType.NAME);
				}         
		}

	    private void declaretion()
	    {
			// Runs until CODE. A missing CODE still ends the loop: the first stray token, ENDFILE
			// for instance, records an error, and the next pass returns.
			while(lexer.CurrentToken.kind != TokenType.CODE)
			{
				if (errors.count != 0) return;
				TokenType type = lexer.CurrentToken.kind;
				if(type==TokenType.PERIOD)
				{
					Expect(TokenType.PERIOD);
					// A PERIOD not followed by an ID records an error and skips one token.
					if(lexer.CurrentToken.kind!=TokenType.ID)
					{
						errors.Error(0, 0, "错误的变量名称!");
						lexer.NextToken();
						continue;
					}
					if(lexer.CurrentToken.kind==TokenType.ID)
					{
						// The lexer upper-cases every ID, so the name is lowered before it is
						// compared with the period names below. An unknown name leaves the period
						// as it was.
						string id = lexer.CurrentToken.val.ToLower();
						if(id=="m5")
						    Globals.CurrentFileContent.SLNPeriods = KLineDatePeriods.M5;//4
						else if(id=="m10")
						    Globals.CurrentFileContent.SLNPeriods = KLineDatePeriods.M10;//5
						else if(id=="m15")
						    Globals.CurrentFileContent.SLNPeriods = KLineDatePeriods.M15;//6
						else if(id=="m30")
						    Globals.CurrentFileContent.SLNPeriods = KLineDatePeriods.M30;//7
						else if(id=="m60")
						    Globals.CurrentFileContent.SLNPeriods = KLineDatePeriods.M60;//8
						else if(id=="day")
						    Globals.CurrentFileContent.SLNPeriods = KLineDatePeriods.Day;//0
						else if(id=="week")
						    Globals.CurrentFileContent.SLNPeriods = KLineDatePeriods.Week;//1
						else if(id=="month")
						    Globals.CurrentFileContent.SLNPeriods = KLineDatePeriods.Month;//2
						else if(id=="year")
						    Globals.CurrentFileContent.SLNPeriods = KLineDatePeriods.Year;//3
					}
					// Moves past the period name; an unrecognised name is consumed without error.
					lexer.NextToken();
				}
				else
				{
					errors.Error(0, 0, "在声明时出现非法字符!");
					lexer.NextToken();
				}
			}

	    }		
        #endregion
		/// <summary>
        /// 清除无效的信息
        /// </summary>
		private void Recover()
		{
		  // Parse comes here on errors only; the reader is closed as on success.
		  this.Lexer.Dispose();
		  // If the header failed before an ID was read, nothing was added to the table.
		  if (Globals.CurrentFileContent == null)
		      return;
		  // Removes the entry keyed by the current script name.
		  Globals.SymTable.Remove(Globals.CurrentFileContent.SLNName);
		}
	    /// <summary>
	    /// 语法分析主函数。
	    /// </summary>
	    public override void Parse()
		{
						INode node = null;

						BuildTable();

						// Header errors end the parse before the body is read.
						if (errors.count != 0)
						{
							Recover();
							return;
						}

			//判断是否为空

            Expect(TokenType.CODE);
			
			// An END directly after CODE leaves node null, so an empty body is stored as a null
			// Node.
			if (lexer.CurrentToken.kind != TokenType.END)
            node = ParseExpression();

						Expect(TokenType.END);
						// Any token after END other than end of input is an error.
						if (lexer.CurrentToken.kind != TokenType.ENDFILE)
							errors.Error(lexer.CurrentToken.line - 1, lexer.CurrentToken.col, "非法的END关键字!");

			if (errors.count == 0)
			{
				Globals.CurrentFileContent.Node = node;
                // The current-file globals are cleared so the next script parsed starts from a
                // fresh FileContent.
                Globals.CurrentFileContent = null;
                Globals.CurrentFileName = "";
				
				this.Lexer.Dispose();
			}
			else
			{
			    Recover();
			}       
		}

	    /// <summary>
	    /// 或
	    /// </summary>
	    /// <returns></returns>
	    public override Expression ParseExpression()
		{
			Expression exp = null;
			exp = or_exp();
		
			// OR has the lowest precedence and is left-associative: 'a | b | c' becomes OR(OR(a,
			// b), c).
			while(lexer.CurrentToken.kind == TokenType.OR)
			{
				OpExpression op = new OpExpression();
				op.Op = lexer.CurrentToken;
				Expect(TokenType.OR);
				if (op != null)
				{
				    op.Left = exp;
				    op.Right= or_exp();
				    exp = op;
				}
			}
			return exp;
	    }
		
		/// <summary>
		/// 且
		/// </summary>
		/// <returns></returns>
		private Expression or_exp()
        {
            Expression exp = null;
            exp = and_exp();

            // AND binds tighter than OR: 'a | b & c' becomes OR(a, AND(b, c)).
            while (lexer.CurrentToken.kind == TokenType.AND)
            {
                OpExpression op = new OpExpression();
                op.Op = lexer.CurrentToken;
                Expect(TokenType.AND);

                if (op != null)
                {
                    op.Left = exp;
                    op.Right = and_exp();
                    exp = op;
                }
            }
            return exp;
        }

        /// <summary>
        /// 非
        /// </summary>
        /// <returns></returns>
		private Expression and_exp()
        {
            Expression exp = null;
            // NOT is a prefix operator with only a Right operand and may repeat ('!!a' gives
            // NOT(NOT(a))). It binds looser than comparison, so '!a > b' becomes NOT(a > b).
            if (lexer.CurrentToken.kind == TokenType.NOT)
            {
                OpExpression op = new OpExpression();
                op.Op = lexer.CurrentToken;
                Expect(TokenType.NOT);
                if (op != null)
                {
                    exp = and_exp();
                    op.Right = exp;
                    exp = op;
                }
            }
            else
                exp = not_exp();
            return exp;
        }

        /// <summary>
        /// 等于 不等于
        /// </summary>
        /// <returns></returns>
        private Expression not_exp()
        {
            Expression exp = null;
            exp = equal_exp();
            // Equality sits below relational operators: 'a > b == c' becomes EQ(GT(a, b), c).
            while(lexer.CurrentToken.kind == TokenType.EQ || lexer.CurrentToken.kind == TokenType.NEQ)
            {
                OpExpression op = new OpExpression();
                if(op != null)
                {
                    op.Op = lexer.CurrentToken;
                    op.Left = exp;
                }
                lexer.NextToken();
                op.Right = equal_exp();
                exp = op; 
            }
            return exp;
        }

        /// <summary>
        /// 大于 小于 大于等于 小于等于
        /// </summary>
        /// <returns></returns>
        private Expression equal_exp()
        {
            Expression exp = simple_exp();
            // Relational operators apply to sums: 'a + 1 > b' becomes GT(PLUS(a, 1), b).
            while (lexer.CurrentToken.kind == TokenType.LT || lexer.CurrentToken.kind == TokenType.GT || 
                lexer.CurrentToken.kind == TokenType.GTEQ || lexer.CurrentToken.kind == TokenType.LTEQ)
            {
                OpExpression op = new OpExpression();
                if(op != null)
                {
                    op.Op = lexer.CurrentToken;
                    op.Left = exp;
                }
                lexer.NextToken();
                op.Right = simple_exp();
                exp = op; 
            }
            return exp;
        }

        /// <summary>
        /// 加 减
        /// </summary>
        /// <returns></returns>
        private Expression simple_exp()
        {
            Expression exp = null;
            exp = term();
            // Left-associative: 'a - b - c' becomes MINUS(MINUS(a, b), c).
            while(lexer.CurrentToken.kind==TokenType.PLUS || lexer.CurrentToken.kind==TokenType.MINUS)
            {
                OpExpression op = new OpExpression();
                if(op!=null)
                {
                    op.Op = lexer.CurrentToken;
                    op.Left = exp;
                }
                lexer.NextToken();
                op.Right = term();
                exp = op;  
            }
            return exp;
        }

		/// <summary>
        /// 乘 除
        /// </summary>
        /// <returns></returns>
        private Expression term()
        {
            Expression exp = null;
            exp = factor();
            // Multiplication binds tighter than addition: '1 + 2 * 3' becomes PLUS(1, MUL(2, 3)).
            while(lexer.CurrentToken.kind == TokenType.MUL || lexer.CurrentToken.kind == TokenType.DIV)
            {
                OpExpression op = new OpExpression();
                if(op != null)
                {
                    op.Op = lexer.CurrentToken;
                    op.Left = exp;
                }
                lexer.NextToken();
                op.Right = factor();
                exp = op;  
            }
            return exp;
        }

        /// <summary>
        /// 常量 标识符 括号 函数
        /// </summary>
        /// <returns></returns>
        private Expression factor()
        {
            Expression exp = null;
            ConstExpression c;
            switch(lexer.CurrentToken.kind)
            {
                case TokenType.FUNNAME:
                    exp = fun();
                    break;
                case TokenType.ID:
                    exp = idx();
                    break;
                case TokenType.NUM:
                // A leading '-' is read only as a negative number literal. number() consumes the
                // '-', and the NextToken below moves past the digits.
                case TokenType.MINUS:
                    exp = number();
                    lexer.NextToken();
                    break;
                // Parentheses restart at the lowest precedence level.
                case TokenType.LPAREN:
                    Expect(TokenType.LPAREN);
                    exp = ParseExpression();
                    Expect(TokenType.RPAREN);
                    break;
                case TokenType.STRING:
                case TokenType.TRUE:
                case TokenType.FALSE:
                    c = new ConstExpression();
                    c.Const = lexer.CurrentToken;
                    exp = c;
                    lexer.NextToken();
                    break;
                // An unexpected token records an error, is skipped, and yields null, which the
                // caller then uses as its operand.
                default:
                    {
                        errors.Error(lexer.CurrentToken.line,
                                 lexer.CurrentToken.col, "错误的表达式: " + lexer.CurrentToken.val);
                        lexer.NextToken();
                    }
                    break;
            }
            return exp;
        }

        /// <summary>
        /// 标识符
        /// </summary>
        /// <returns></returns>
        private Expression idx()
        {
            lexer.StartPeek();
            // One token of lookahead: ID followed by DOT is a qualified reference like A.B;
            // otherwise it is a plain identifier.
            if (lexer.Peek().kind == TokenType.DOT)
            {
                IDXExpression exp = new IDXExpression();
                // The first ID becomes NameSpace and the ID after the dot becomes IDX. For
                // 'MA.X[1](5,10)', NameSpace is MA, IDX is X, TimeOffset is 1, and ParamList is 5
                // with 10 as its sibling.
                exp.NameSpace = lexer.CurrentToken.val;
                lexer.NextToken();
                Expect(TokenType.DOT);
                exp.IDX = lexer.CurrentToken;
                lexer.NextToken();
                // An optional '[expr]' gives the time offset; the expression inside is a full
                // expression.
                if(lexer.CurrentToken.kind == TokenType.LIDX)
                {
                    lexer.NextToken();
                    exp.TimeOffset = ParseExpression();
                    Expect(TokenType.RIDX);
                }
                else 
                    exp.TimeOffset = null;
                //标识符的参数使用时,参数表有效
                if(lexer.CurrentToken.kind == TokenType.LPAREN)
                {
                    lexer.NextToken();
                    exp.ParamList = param();
                    Expect(TokenType.RPAREN);
                }
                else
                    exp.ParamList = null;
                return exp;
            }
            else
            {
                // A plain identifier takes the same optional offset and parameter list, with no
                // namespace.
                IDXExpression exp = new IDXExpression();
                exp.IDX = lexer.CurrentToken;
                lexer.NextToken();                 
                if(lexer.CurrentToken.kind == TokenType.LIDX)
                {
                    lexer.NextToken();
                    exp.TimeOffset = ParseExpression();
                    Expect(TokenType.RIDX);
                }
                else 
                    exp.TimeOffset = null;
                //标识符的参数使用时,参数表有效
                if(lexer.CurrentToken.kind == TokenType.LPAREN)
                {
                    lexer.NextToken();
                    exp.ParamList = param();
                    Expect(TokenType.RPAREN);
                }
                else
                    exp.ParamList = null;
                return exp;
            }

        }

        /// <summary>
        /// 函数
        /// </summary>
        /// <returns></returns>
        private Expression fun()
        {
            Expression exp = null;
            FunExpression funexp = new FunExpression();
            funexp.FUN = lexer.CurrentToken;
            lexer.NextToken();
            // A function name followed by '(' takes a parameter list. A bare function name leaves
            // ParamList unassigned.
            if (lexer.CurrentToken.kind == TokenType.LPAREN)
            {
                Expect(TokenType.LPAREN);
                exp = param();
                funexp.ParamList = exp;
                exp = funexp;
                Expect(TokenType.RPAREN);
            }
            else
            {
                exp = funexp;
            }
            return exp;
        }

        /// <summary>
        /// 数字
        /// </summary>
        /// <returns></returns>
        private Expression number()
        {
            ConstExpression exp = null;
            switch(lexer.CurrentToken.kind)
            {
                case TokenType.NUM:
                    exp = new ConstExpression();
                    exp.Const = lexer.CurrentToken;
                    break;
                case TokenType.MINUS:
                    // For '-5' the NUM token itself is changed: its literalValue becomes -5.0
                    // while val stays '5'.
                    Expect(TokenType.MINUS);
                    if(lexer.CurrentToken.kind == TokenType.NUM)
                    {
                        exp = new ConstExpression();
                        exp.Const = lexer.CurrentToken;
                        double dd = (double)lexer.CurrentToken.literalValue;
                        dd = -dd;
                        exp.Const.literalValue = dd;
                    }
                    else
                    {
                        // A '-' not followed by a number records a missing-NUM error and returns
                        // null.
                        SynErr(TokenType.NUM);
                    }
                    break;
            }
            return exp;
         
        }

        /// <summary>
        /// 逗号表达式或参数表达式
        /// </summary>
        /// <returns></returns>
        private Expression param()
        {
             
             Expression paramlist = null;
             Expression t = null;
             Expression q = null;
             // Returns the first argument; the rest are linked through Sibling. For '(a, b, c)',
             // a.Sibling is b, b.Sibling is c, and c.Sibling is Expression.Null.
             paramlist = this.ParseExpression();
             t = paramlist;
             while (lexer.CurrentToken.kind == TokenType.COMMA)
             {
                 Expect(TokenType.COMMA);
                 q = this.ParseExpression();
                 if (q != null)
                 {
                     q.Sibling = Expression.Null;
                     // A null argument is skipped, and if the first argument was null, the first
                     // non-null one becomes the head.
                     if (t != null) t.Sibling = q; else paramlist = q;
                     t = q;
                 }
             }
             return paramlist;
        }

		#endregion

		#region 异常处理与上下文相关分析

	    protected override void SynErr(int line, int col, TokenType type)
	    {
            errors.count++;
            // The message is '缺少 ' followed by the token type's name, e.g. '缺少 NUM'.
            string txt = "缺少 " + type;
            errors.Error(line, col, txt);	      
	    }
		#endregion

		#endregion
	}
	#endregion
}
