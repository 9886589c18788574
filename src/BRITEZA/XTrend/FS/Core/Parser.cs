namespace BRITEZA.XTrend.FS.Core
{
    using System.Collections.Generic;

    public class Parser : AbstractParser
    {
        /// <summary>
        /// Holds a condition from whiledo_stmt when a "while expr" ends in ';'. It is not null only
        /// between that point and dowhile_stmt reading it. While it is set, stmts stops gathering
        /// statements.
        /// </summary>
        Expression for_dowhile = null;

        #region Public Methods
        public Parser(ILexer lexer)
            :
            base(lexer)
        {
        }

        // parser method....由以前的Parse()方法拆分而来
        public void BuildTable()
        {
            // Header phases run in order and stop at the first error, because declaretion relies
            // on Globals.CurrentFileContent set by ns_part.
            Init_part();
            if (errors.count == 0)
                declaretion();
        }

        private void Init_part()
        {
            // res_part reads the namespace table that ns_part creates, so it only runs if ns_part
            // succeeded.
            ns_part();
            if (errors.count == 0)
                res_part();
        }

        private void ns_part()
        {
            //为了让BuildTable方法初始化名称空间
            lexer.NextToken();//第一个全局单词
            // Reads the first token of the file. Anything other than "NAMESPACE id ;" is reported,
            // and CurrentFileContent then stays unset.
            if (lexer.CurrentToken != null && lexer.CurrentToken.kind == TokenType.NAMESPACE)
            {
                Expect(TokenType.NAMESPACE);

                if (lexer.CurrentToken != null && lexer.CurrentToken.kind == TokenType.ID)
                {
                    List<FileContent> file;//名称空间
                    FileContent fileContent = new FileContent();
                    string ns = lexer.CurrentToken.val;

                    fileContent.FileName = Globals.CurrentFileName;
                    fileContent.NameSpace = ns;
                    fileContent.NeedScan = false;

                    Globals.CurrentFileContent = fileContent;

                    // A namespace can span several files, so SymTable keeps a list of file
                    // contents per namespace. The per-namespace RES name table is created only
                    // when the namespace is first seen.
                    if (Globals.SymTable.TryGetValue(ns, out file))
                    {
                        file.Add(fileContent);
                    }
                    else
                    {
                        List<FileContent> fi = new List<FileContent>();
                        fi.Add(fileContent);

                        Globals.SymTable.Add(ns, fi);
                        Globals.NsToIDXTable.Add(ns, new SortedDictionary<string, FileContent>());
                    }
                    lexer.NextToken();
                    Expect(TokenType.SEMI);
                }
                else
                    errors.Error(0, 0, "错误的名称空间!");
            }
            else
            {
                errors.Error(0, 0, "错误的名称空间!");
            }
        }

        //为了让BuildTable方法初始化指标名
		private void res_part()
		{
            // The RES names go into two places. The namespace table makes them unique across every
            // file in the namespace, and the file's Idxes records their kind and default value.
            Expect(TokenType.RES);
			if(errors.count==0)
			{
				if(lexer.CurrentToken.kind != TokenType.ID)
				{
                    errors.Error(0, 0, "错误的指标名称!");
					return ;
				}
                // This dictionary is shared by all files of the namespace, so a RES name declared
                // in an earlier file is a duplicate here.
                SortedDictionary<string, FileContent> idxesInFiles = Globals.NsToIDXTable[Globals.CurrentFileContent.NameSpace];
                bool have_next = false;
				// Each pass reads one "name [default]" item. A comma sets have_next for another
				// pass, and ';' or any error ends the list. For example "RES MA 5, DIF -1.5, X;"
				// gives defaults 5, -1.5 and 0.
				do
				{
                    have_next = false;
                    if (lexer.CurrentToken.kind != TokenType.ID)
                    {
                        errors.Error(0, 0, "错误的指标名称!");
                        lexer.NextToken();
                        break;
                    }
                    // A duplicate name reports a syntax error and consumes nothing. With have_next
                    // false, the loop ends there.
                    if (idxesInFiles.ContainsKey(lexer.CurrentToken.val)) SynErr(TokenType.ID);
                    else
                    {
                        string name = lexer.CurrentToken.val;
                        idxesInFiles.Add(name, Globals.CurrentFileContent);

                        IdxParam idx = new IdxParam();
                        idx.FileContent = Globals.CurrentFileContent;
                        idx.IdxType = DeclareKind.ResK;
                        idx.ReturnType = ConstExpKind.UnknownK;
                        idx.DefaultValue = 0;//先填充为0，与Void做区分

                        lexer.NextToken();
                        switch (lexer.CurrentToken.kind)
                        {
                            case TokenType.NUM:
                            case TokenType.STRING:
                            case TokenType.TRUE:
                            case TokenType.FALSE:
                                // A number, string or boolean literal is stored as the default
                                // value as it stands.
                                idx.DefaultValue = lexer.CurrentToken.literalValue;

                                lexer.NextToken();

                                if (lexer.CurrentToken.kind == TokenType.COMMA)
                                {
                                    have_next = true;
                                    Expect(TokenType.COMMA);
                                }
                                else if (lexer.CurrentToken.kind == TokenType.SEMI)
                                    Expect(TokenType.SEMI);
                                else
                                    SynErr(TokenType.SEMI);
                                break;

                            // A negative default is only allowed in front of a number. The sign is
                            // applied here to the parsed double.
                            case TokenType.MINUS:
                                Expect(TokenType.MINUS);
                                if (lexer.CurrentToken.kind == TokenType.NUM)
                                {
                                    double value = (double)lexer.CurrentToken.literalValue;
                                    value = -value;
                                    idx.DefaultValue = value;

                                    lexer.NextToken();

                                    if (lexer.CurrentToken.kind == TokenType.COMMA)
                                    {
                                        have_next = true;
                                        Expect(TokenType.COMMA);
                                    }
                                    else if (lexer.CurrentToken.kind == TokenType.SEMI)
                                        Expect(TokenType.SEMI);
                                    else
                                        SynErr(TokenType.SEMI);
                                }
                                else
                                {
                                    SynErr(TokenType.NUM);
                                }

                                break;

                            // A comma straight after the name means there is no default, so the
                            // item keeps 0. The next token must be another name.
                            case TokenType.COMMA:
                                have_next = true;

                                Expect(TokenType.COMMA);

                                if (lexer.CurrentToken.kind != TokenType.ID)
                                    SynErr(TokenType.ID);

                                break;

                            case TokenType.SEMI:
                                Expect(TokenType.SEMI);
                                break;

                            default:
                                SynErr(TokenType.SEMI);
                                break;
                        }

                        // The name is added to the file's Idxes even when the separator after it
                        // was wrong. Recover relies on the kind being ResK to remove it from the
                        // namespace table again.
                        Globals.CurrentFileContent.Idxes.Add(name, idx);
                    }
				}
				while(have_next && errors.count == 0);	
			}
		}

        //为了让BuildTable方法初始化参数名称和变量名称
		private void declaretion()
		{
			// The error check at the top of the loop is what ends it after a bad token, including
			// at end of input.
			while(lexer.CurrentToken.kind != TokenType.CODE)//源文件以CODE：开始的源码中是不应该出现指标和结果声明语句的,这些语句只应该出现在头部，即以ns关键字开头到CODE关键字以前的部分。
			{
				if(errors.count !=0)return ;
                bool have_next;
				switch(lexer.CurrentToken.kind)
				{
					// Reads "VAR a, b;". Each name must not already be in Idxes as a RES, VAR or
					// PARA name, or the list stops with an error.
					case TokenType.VAR :
						Expect(TokenType.VAR);
                        have_next = false;
                        do
                        {
                            have_next = false;
                            if (lexer.CurrentToken.kind != TokenType.ID)
                            {
                                errors.Error(0, 0, "错误的变量名称!");
                                lexer.NextToken();
                                break;
                            }
                            if (lexer.CurrentToken.kind == TokenType.ID && !Globals.CurrentFileContent.Idxes.ContainsKey(lexer.CurrentToken.val))
                            {
                                IdxParam idx = new IdxParam();
                                idx.FileContent = Globals.CurrentFileContent;
                                idx.IdxType = DeclareKind.VarK;
                                Globals.CurrentFileContent.Idxes.Add(lexer.CurrentToken.val, idx);

                                lexer.NextToken();
                                switch (lexer.CurrentToken.kind)
                                {
                                    case TokenType.COMMA:
                                        Expect(TokenType.COMMA);
                                        have_next = true;
                                        break;
                                    case TokenType.SEMI:
                                        Expect(TokenType.SEMI);
                                        break;
                                    default: SynErr(TokenType.SEMI); break;
                                }

                            }
                            else
                            {
                                errors.Error(0, 0, "参数和变量有重名!");
                                break;
                            }
                        }
                        while (have_next && errors.count == 0);

						break;
					// Reads "PARA a, b;" the same way as VAR. The names are also appended to
					// ParaList, which keeps their order of declaration, while Idxes does not.
					case TokenType.PARA:
						Expect(TokenType.PARA);//加载参数
                        have_next = false;
                        do
                        {
                            have_next = false;
                            if (lexer.CurrentToken.kind != TokenType.ID)
                            {
                                errors.Error(0, 0, "错误的参数名称!");
                                lexer.NextToken();
                                break;
                            }
                            if (lexer.CurrentToken.kind == TokenType.ID && !Globals.CurrentFileContent.Idxes.ContainsKey(lexer.CurrentToken.val))
                            {
                                IdxParam idx = new IdxParam();
                                idx.FileContent = Globals.CurrentFileContent;
                                idx.IdxType = DeclareKind.ParaK;
                                Globals.CurrentFileContent.ParaList.Add(lexer.CurrentToken.val);
                                Globals.CurrentFileContent.Idxes.Add(lexer.CurrentToken.val, idx);

                                lexer.NextToken();
                                switch (lexer.CurrentToken.kind)
                                {
                                    case TokenType.COMMA:
                                        Expect(TokenType.COMMA);
                                        have_next = true;
                                        break;
                                    case TokenType.SEMI:
                                        Expect(TokenType.SEMI);
                                        break;
                                    default: SynErr(TokenType.SEMI); break;
                                }

                            }
                            else
                            {
                                errors.Error(0, 0, "参数和变量有重名!");
                                break;
                            }
                        }
                        while (have_next && errors.count == 0);

						break;
					default:
						// Any other token in the header is reported and skipped one at a time.
						errors.Error(0, 0, "在声明参数和变量时出现非法字符!");
                        lexer.NextToken();
                        break;
				}
			}
		}

        /// <summary>
        /// Undoes the header's registration for a file that failed. Its RES names leave the
        /// namespace table, and an emptied table is dropped. The file leaves the namespace's
        /// SymTable list, or the namespace entry is removed if this was its only file.
        /// </summary>
        private void Recover()
        {
            List<string> ManualIDXName = new List<string>();
            // If ns_part failed before creating the file content, there is nothing to remove.
            if (Globals.CurrentFileContent == null) return;

            string name;
            foreach (string idxKey in Globals.CurrentFileContent.Idxes.Keys)
            {
                name = idxKey;
                // Only RES names were put in the namespace table, so only they are collected for
                // removal.
                if (Globals.CurrentFileContent.Idxes[name] != null && Globals.CurrentFileContent.Idxes[name].IdxType == DeclareKind.ResK)
                {
                    ManualIDXName.Add(name);
                }
            }
            if (Globals.NsToIDXTable.ContainsKey(Globals.CurrentFileContent.NameSpace))
            {
                foreach (string n in ManualIDXName)
                {
                    name = n;
                    Globals.NsToIDXTable[Globals.CurrentFileContent.NameSpace].Remove(name);
                }
                if (Globals.NsToIDXTable[Globals.CurrentFileContent.NameSpace].Count == 0)
                    Globals.NsToIDXTable.Remove(Globals.CurrentFileContent.NameSpace);
                if (Globals.SymTable[Globals.CurrentFileContent.NameSpace].Count > 1)
                {
                    Globals.SymTable[Globals.CurrentFileContent.NameSpace].Remove(Globals.CurrentFileContent);
                }
                else
                {
                    Globals.SymTable.Remove(Globals.CurrentFileContent.NameSpace);
                }

            }
        }

        /// <summary>
        /// The header must parse without errors before the body is read, because idx() resolves
        /// names against the file's Idxes.
        /// </summary>
        public override void Parse()
        {
            INode treeRoot = null;
            BuildTable();
            if (errors.count == 0)
            {
                Expect(TokenType.CODE);
                treeRoot = stmts();
                Expect(TokenType.END);
                // Only end of file may follow END.
                if (lexer.CurrentToken.kind != TokenType.ENDFILE)
                    errors.Error(lexer.CurrentToken.line - 1, lexer.CurrentToken.col, "非法的END关键字!");

                if (errors.count == 0)
                {
                    // On success the tree is stored and the current-file globals are cleared, so
                    // the next file starts fresh. In Test state the content is also kept in
                    // TestFileContent.
                    if (Globals.TextState == TextState.Test)
                        Globals.TestFileContent = Globals.CurrentFileContent;
                    Globals.CurrentFileContent.Node = treeRoot;
                    Globals.CurrentFileContent = null;
                    Globals.CurrentFileName = "";
                    Lexer.Dispose();
                }
                else
                {
                    Recover();
                }
            }
            else
            {
                Recover();
            }
        }
        #endregion

        #region Protected Methods

        #region statements
        /// <summary>
        /// Gathers statements into a chain through Sibling until a block-closing token appears.
        /// stmt returns null for empty statements and errors, and such nulls are left out of the
        /// chain, so the result may be null.
        /// </summary>
        Statement stmts()
        {
            Statement t = null;
            Statement p = null; 
            t = stmt();
            p = t;
            //与DOWHILE的“递归下降法”的连接。
            while (lexer.CurrentToken.kind != TokenType.ENDFILE &&
                lexer.CurrentToken.kind != TokenType.END &&
                lexer.CurrentToken.kind != TokenType.ELSE &&
                lexer.CurrentToken.kind != TokenType.ENDIF&&
                lexer.CurrentToken.kind != TokenType.ENDWHILE)
            {
                // for_dowhile is set when a nested "while cond;" was just read as the tail of a DO
                // loop. Stopping here hands control back to dowhile_stmt.
                if (for_dowhile!=null)
                { 
                    //当发现俄语语句的部分是单一的条件表达式的时候例如：do 1;则Break出循环，让循环之外也一样返回null值，
                    //因为俄语部分的条件表达式已经在分析俄语语句的时候识别完毕并记录下来了。
                    break;
                }
                Statement q = null;
                q = stmt();
                if (q!=null)
                {
                    q.Sibling = Statement.Null; //标记不为空且是悬空else的最近位置
                    if (p != null) p.Sibling = q; else t = q;
                    p = q;
                }
            }
            return t;
        }

        /// <summary>
        /// Picks a statement form by its first token. An identifier always starts an assignment. An
        /// unknown token is reported and skipped so that stmts can go on.
        /// </summary>
        Statement stmt()
		{ 
			Statement t = null;
			switch (lexer.CurrentToken.kind) 
			{
                case TokenType.IF:
					t = if_stmt(); 
					break;
				case TokenType.DO:
                    //do-while语句的处理
                    t = dowhile_stmt();  
                    break;
                case TokenType.WHILE:
                    //while-do语句的处理
                    t = whiledo_stmt();
                    break;
				case TokenType.ID : 
					t = assign_stmt(); 
					break;
				case TokenType.BREAK : 
					t = break_stmt(); 
					break;
				case TokenType.CONTINUE : 
					t = continue_stmt(); 
					break;
                case TokenType.SEMI:
                    //空语句的处理。
                    Expect(TokenType.SEMI); 
                    break;
				case TokenType.END:
                    break;
				default : 
                    //对非法语句的处理。
                    errors.Error(lexer.CurrentToken.line, lexer.CurrentToken.col, "无效的语句开始!");
                    lexer.NextToken(); 
                    break;
			}
			return t;
		}

        // if语句
		Statement if_stmt()
		{ 
			IfElseStatement t=null;
			if ( (t=new IfElseStatement())!=null )
            {
                Expect(TokenType.IF);
                t.Condition = ParseExpression();
                Expect(TokenType.THEN);
                t.TrueStatement = stmts();
                if(lexer.CurrentToken.kind == TokenType.ELSE)
                {
                    Expect(TokenType.ELSE);
                    t.FalseStatement = stmts();
                }
			    Expect(TokenType.ENDIF);
            }
			return t;
		}
        // while语句
        Statement whiledo_stmt()
        {
            WhileDoStatement t = new WhileDoStatement();
            if (t != null)
            {
                Expect(TokenType.WHILE);
                
                for_dowhile = ParseExpression();            //共用da...while中的条件，减少对while- do语句中的条件表达式对for_dowhile对象的重复赋值。
                // Returning null with for_dowhile still set makes the enclosing stmts stop.
                // dowhile_stmt then takes the condition.
                if (lexer.CurrentToken.kind == TokenType.SEMI) 
                    return null;//while部分是以：;结尾，禁止此类语义
                else
                {
                    t.Condition = for_dowhile;
                    // Clearing the field before the body is parsed keeps a nested loop from
                    // mistaking it for a pending DO condition.
                    for_dowhile = null;
                    Expect(TokenType.DO);
                    t.LoopStatement = stmts();
                    Expect(TokenType.ENDWHILE);
                }
             }
            return t;
        }

        // do-while语句
        Statement dowhile_stmt()
        {
            DoWhileStatement t = new DoWhileStatement();
            Expect(TokenType.DO);
            t.LoopStatement = stmts();
            // If no condition was left in the field, an expression is parsed at the current token
            // instead.
            if(for_dowhile==null)
                t.Condition = ParseExpression();
            else
            {
                t.Condition = for_dowhile;
                for_dowhile = null;
            }
            Expect(TokenType.SEMI);
            return t;
        }

        // break语句
        Statement break_stmt()
        {
            BreakStatement t = null;
            // The token is kept on the node before it is consumed.
            if ((t = new BreakStatement(lexer.CurrentToken)) != null)
            {
                Expect(TokenType.BREAK);
                Expect(TokenType.SEMI);
            }
            return t;
        }

        // continue语句
        Statement continue_stmt()
        {
            ContinueStatement t = null;
            if ((t = new ContinueStatement(lexer.CurrentToken)) !=null)
            {
                Expect(TokenType.CONTINUE);
                Expect(TokenType.SEMI);
            }
            return t;
        }



        // assign-stmt
        Statement assign_stmt()
        {
            AssignStatement t = null;
            if ((t = new AssignStatement())!=null)
            {
                t.AssignToken = lexer.CurrentToken;
                Expect(TokenType.ID);
                Expect(TokenType.ASSIGN);
                t.AssignExpression = ParseExpression();
                Expect(TokenType.SEMI);
            }
            return t;
        }
        #endregion
        /// <summary>
        /// Lowest precedence level, left-associative: "a | b | c" builds ((a | b) | c).
        /// </summary>
        public override Expression ParseExpression()
        {
            Expression t = null;
            t = or_exp();
            while (lexer.CurrentToken.kind == TokenType.OR)
            {
                OpExpression p = new OpExpression();
                p.Op = lexer.CurrentToken;
                Expect(TokenType.OR);
                if (p != null)
                {
                    p.Left = t;
                    p.Right = or_exp();
                    t = p;
                }
            }
            return t;
        }

        /// <summary>
        /// Builds &amp; chains the same way over and_exp, so &amp; binds tighter than |.
        /// </summary>
        Expression or_exp()
        {
            Expression t = null;
            t = and_exp();
            while (lexer.CurrentToken.kind == TokenType.AND)
            {
                OpExpression p = new OpExpression();
                p.Op = lexer.CurrentToken;
                Expect(TokenType.AND);
                if (p!=null)
                {
                    p.Left = t;
                    p.Right = and_exp();
                    t = p;
                }
            }
            return t;
        }

        /// <summary>
        /// Prefix ! recurses, so "!!a" nests two NOT nodes, each with only Right set. Its operand
        /// is parsed at the ==/&lt;&gt; level, so "!a == b" gives NOT(a == b).
        /// </summary>
        Expression and_exp()
        {
            Expression t = null;
            if (lexer.CurrentToken.kind == TokenType.NOT)
            {
                OpExpression p = new OpExpression();
                p.Op = lexer.CurrentToken;
                Expect(TokenType.NOT);
                if (p != null)
                {
                    t = and_exp();
                    p.Right = t;
                    t = p;
                }
            }
            else
                t = not_exp();
            return t;
        }

        /// <summary>
        /// Handles == and &lt;&gt; over the relational level, left to right.
        /// </summary>
        Expression not_exp()
        {
            Expression t = null;
            t = equal_exp();
            while ((lexer.CurrentToken.kind == TokenType.EQ) || (lexer.CurrentToken.kind == TokenType.NEQ))
            {
                OpExpression p = new OpExpression();
                if (p != null)
                {
                    p.Op = lexer.CurrentToken;
                    p.Left = t;
                }
                lexer.NextToken();
                p.Right = equal_exp();
                t = p;
            }
            return t;
        }

        /// <summary>
        /// Handles &lt;, &gt;, &lt;= and &gt;=. A chain such as "a &lt; b &lt; c" parses as ((a
        /// &lt; b) &lt; c).
        /// </summary>
        Expression equal_exp()
        {
            Expression t = simple_exp();

            while (lexer.CurrentToken.kind == TokenType.LT ||
            lexer.CurrentToken.kind == TokenType.GT ||
            lexer.CurrentToken.kind == TokenType.GTEQ||
            lexer.CurrentToken.kind == TokenType.LTEQ
            )
            {
                OpExpression p = new OpExpression();
                if (p != null)
                {
                    p.Op = lexer.CurrentToken;
                    p.Left = t;
                }
                lexer.NextToken();
                p.Right = simple_exp();
                t = p;
            }
            return t;
        }

        /// <summary>
        /// Binary + and - are matched here before factor sees them, so "a - 2" is a subtraction. A
        /// leading minus reaches factor as a negative literal.
        /// </summary>
        Expression simple_exp()
        {
            Expression t = null;
            t = term();
            while ((lexer.CurrentToken.kind == TokenType.PLUS) ||
            (lexer.CurrentToken.kind == TokenType.MINUS))
            {
                OpExpression p = new OpExpression();
                if (p != null)
                {
                    p.Op = lexer.CurrentToken;
                    p.Left = t;
                }
                lexer.NextToken();
                p.Right = term();
                t = p;
            }
            return t;
        }

        /// <summary>
        /// Handles * and / over factor, so "a - b * c" gives a - (b * c).
        /// </summary>
        Expression term()
        {
            Expression t = null;
            t = factor();
            while ((lexer.CurrentToken.kind == TokenType.MUL) ||
            (lexer.CurrentToken.kind == TokenType.DIV))
            {
                OpExpression p = new OpExpression();
                if (p != null)
                {
                    p.Op = lexer.CurrentToken;
                    p.Left = t;
                }
                lexer.NextToken();
                p.Right = factor();
                t = p;
            }
            return t;
        }

        /// <summary>
        /// Primary expressions: function calls, names, numbers, parenthesised expressions and
        /// string or boolean constants. An unexpected token is reported and skipped, and null is
        /// returned.
        /// </summary>
        Expression factor()
        {
            Expression t = null;
            switch (lexer.CurrentToken.kind)
            {
                case TokenType.FUNNAME:
                    t = fun();
                    break;
                case TokenType.ID:
                    t = idx();
                    break;
                case TokenType.NUM:
                // number() leaves the NUM token current, so it is consumed here for both forms. "a
                // * -2" gives the constant -2 through this path.
                case TokenType.MINUS:
                    t = number();
                    lexer.NextToken();
                    break;
                case TokenType.LPAREN:
                    Expect(TokenType.LPAREN);
                    t = ParseExpression();
                    Expect(TokenType.RPAREN);
                    break;
                case TokenType.STRING:
                    ConstExpression p = new ConstExpression();
                    if (p != null)
                    {
                        p.Const = lexer.CurrentToken;
                    }
                    t = p;
                    lexer.NextToken();
                    break;
                case TokenType.TRUE:
                case TokenType.FALSE:
                    ConstExpression q = new ConstExpression();
                    if (q != null)
                    {
                        q.Const = lexer.CurrentToken;
                    }
                    t = q;
                    lexer.NextToken();
                    break;
                default:
                    errors.Error(lexer.CurrentToken.line, lexer.CurrentToken.col, "错误的表达式: " + lexer.CurrentToken.val);
                    lexer.NextToken();
                    break;
            }
            return t;
        }

        /// <summary>
        /// One token of lookahead decides between "NS.NAME" and a bare name. Both forms may be
        /// followed by "[offset]" and "(params)".
        /// </summary>
        Expression idx()
        {
            lexer.StartPeek();
            if (lexer.Peek().kind == TokenType.DOT)
            {
                IDXExpression t = new IDXExpression();
                // In the qualified form the namespace is taken as written and the name is not
                // resolved against this file's declarations.
                t.NameSpace = lexer.CurrentToken.val;
                lexer.NextToken();
                Expect(TokenType.DOT);
                t.IDX = lexer.CurrentToken;
                lexer.NextToken();
                if (lexer.CurrentToken.kind == TokenType.LIDX)
                {
                    lexer.NextToken();
                    t.TimeOffset = ParseExpression();
                    Expect(TokenType.RIDX);
                }
                else
                    t.TimeOffset = null;
                if (lexer.CurrentToken.kind == TokenType.LPAREN)
                {
                    lexer.NextToken();
                    t.ParamList = param();
                    Expect(TokenType.RPAREN);
                }
                else
                    t.ParamList = null;
                return t;
            }
            else
            {
                IdxParam idx;
                IDXExpression namespaceIDX = new IDXExpression();
                // A bare name is resolved against the file header. VAR and PARA names become their
                // own node kinds. A RES name is qualified with the file's namespace, and any other
                // name becomes an IDX node with no namespace set.
                if (Globals.CurrentFileContent.Idxes.TryGetValue(lexer.CurrentToken.val, out idx))
                {
                    if (idx.IdxType == DeclareKind.VarK)
                    {
                        VarExpression varExp = new VarExpression();
                        varExp.StartLocation = lexer.CurrentToken.Location;
                        varExp.EndLocation = lexer.CurrentToken.EndLocation;
                        varExp.Var = lexer.CurrentToken;
                        lexer.NextToken();
                        return varExp;
                    }
                    else if (idx.IdxType == DeclareKind.ParaK)
                    {
                        ParaExpression paraExp = new ParaExpression();
                        paraExp.StartLocation = lexer.CurrentToken.Location;
                        paraExp.EndLocation = lexer.CurrentToken.EndLocation;
                        paraExp.Param = lexer.CurrentToken;
                        lexer.NextToken();
                        return paraExp;
                    }
                    else if (idx.IdxType == DeclareKind.ResK)
                    {
                        namespaceIDX.NameSpace = Globals.CurrentFileContent.NameSpace;
                    }
                }
                namespaceIDX.IDX = lexer.CurrentToken;
                lexer.NextToken();
                if (lexer.CurrentToken.kind == TokenType.LIDX)
                {
                    lexer.NextToken();
                    namespaceIDX.TimeOffset = ParseExpression();
                    Expect(TokenType.RIDX);
                }
                else
                    namespaceIDX.TimeOffset = null;
                if (lexer.CurrentToken.kind == TokenType.LPAREN)
                {
                    lexer.NextToken();
                    namespaceIDX.ParamList = param();
                    Expect(TokenType.RPAREN);
                }
                else
                    namespaceIDX.ParamList = null;
                return namespaceIDX;
            }
        }

        /// <summary>
        /// A function name with no "(" after it becomes a call node with no parameter list.
        /// </summary>
        Expression fun()
        {
            Expression t = null;
            FunExpression f = new FunExpression();
            f.FUN = lexer.CurrentToken;
            lexer.NextToken();
            if (lexer.CurrentToken.kind == TokenType.LPAREN)
            {
                Expect(TokenType.LPAREN);
                t = param();
                f.ParamList = t;
                t = f;
                Expect(TokenType.RPAREN);
            }
            else
            {
                t = f;
            }
            return t;
        }

        /// <summary>
        /// For "- NUM" the minus is consumed and the NUM token's own literalValue is negated, so
        /// the constant node holds -2 for "-2". The NUM stays current for factor to consume.
        /// </summary>
        Expression number()
        {
            ConstExpression t = null;
            switch (lexer.CurrentToken.kind)
            {
                case TokenType.NUM:
                    t = new ConstExpression();
                    t.Const = lexer.CurrentToken;
                    break;
                case TokenType.MINUS:
                    Expect(TokenType.MINUS);
                    if (lexer.CurrentToken.kind == TokenType.NUM)
                    {
                        t = new ConstExpression();
                        t.Const = lexer.CurrentToken;

                        double dValue = (double)lexer.CurrentToken.literalValue;
                        dValue = -dValue;
                        t.Const.literalValue = dValue;
                    }
                    else
                    {
                        SynErr(TokenType.NUM);
                    }
                    break;
            }
            return t;
        }

        /// <summary>
        /// Comma-separated expressions are linked through Sibling in the same way stmts links
        /// statements. Null items are left out of the chain.
        /// </summary>
        Expression param()
        {
            Expression t = null;
            Expression p = null;
            Expression q = null;
            t = ParseExpression();
            p = t;
            while (lexer.CurrentToken.kind == TokenType.COMMA)
            {
                Expect(TokenType.COMMA);
                q = ParseExpression();
                if (q != null)
                {
                    q.Sibling = Expression.Null;
                    if (p != null) p.Sibling = q; else t = q;
                    p = q;
                }
            }
            return t;
        }

        /// <summary>
        /// Counts the error, then reports it with a message built from a description of the
        /// expected token kind. Keyword kinds use their enum name, and kinds not listed give an
        /// empty description.
        /// </summary>
        protected override void SynErr(int line, int col, TokenType type)
        {
            errors.count++;
            string expect = "";
            switch (type)
            { 
                case TokenType.AND: expect = "与号"; break;
                case TokenType.ASSIGN: expect = "等号"; break;
                case TokenType.BREAK:
                case TokenType.CONTINUE:
                case TokenType.DO:
                case TokenType.ELSE:
                case TokenType.END:
                case TokenType.ENDIF:
                case TokenType.ENDWHILE:
                case TokenType.FALSE:
                case TokenType.IF:
                case TokenType.NAMESPACE:
                case TokenType.PARA:
                case TokenType.RES:
                case TokenType.THEN:
                case TokenType.TRUE:
                case TokenType.VAR:
                case TokenType.WHILE:
                    expect = type.ToString() + "关键字"; break;
                case TokenType.COMMA: expect = "逗号"; break;
                case TokenType.DIV: expect = "除号"; break;
                case TokenType.DOT: expect = "点号"; break;
                case TokenType.EQ: expect = "等号"; break;
                case TokenType.FUNNAME: expect = "函数名字"; break;
                case TokenType.GT: expect = "大于号"; break;
                case TokenType.GTEQ: expect = "大于等于号"; break;
                case TokenType.ID: expect = "用户标识符"; break;
                case TokenType.LIDX: expect = "左中括号"; break;
                case TokenType.LPAREN: expect = "左小括号"; break;
                case TokenType.LT: expect = "小于号"; break;
                case TokenType.LTEQ: expect = "小于等于号"; break;
                case TokenType.MINUS: expect = "减号"; break;
                case TokenType.MUL: expect = "乘号"; break;
                case TokenType.NEQ: expect = "不等于号"; break;
                case TokenType.NOT: expect = "非号"; break;
                case TokenType.NUM: expect = "数字"; break;
                case TokenType.OR: expect = "或号"; break;
                case TokenType.PLUS: expect = "加号"; break;
                case TokenType.RIDX: expect = "右中括号"; break;
                case TokenType.RPAREN: expect = "右小括号"; break;
                case TokenType.SEMI: expect = "分号"; break;
                case TokenType.STRING: expect = "字符串"; break;
            }
            string s = "缺少 " + expect;

            errors.Error(line, col, s);
        }

        #endregion
    }
}
