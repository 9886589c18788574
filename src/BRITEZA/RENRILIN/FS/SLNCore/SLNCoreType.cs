using System;
using System.Drawing;


namespace BRITEZA.RENRILIN.FS.SLNCore
{
	#region Token的定义
    /// <summary>分析过程中的一个分词过程。可以作为分词是有工作的一个实体。</summary>
	public class Token
	{
		/// <summary>分词的种类</summary>
		public TokenType kind;
		
		/// <summary>所在列</summary>
		public int col;
		
		/// <summary>所在行</summary>
		public int line;

        /// <summary>字面值（常量的转换后的值、或者值）</summary>
        public object literalValue;
		
		/// <summary>文字原始值</summary>
		public string val;

        /// <summary>下一个分词</summary>
		public Token next;

        /// <summary>结束的位置</summary>
        public Point EndLocation
        {
            get
            {
                // Uses the length of the source text; a token with no text counts as one column
                // wide.
                return new Point(val == null ? col + 1 : col + val.Length,
                    line);
            }
        }

        /// <summary>分析器的当前位置</summary>
        public Point Location
        {
            get
            {
                return new Point(col, line);
            }
        }

		#region 构造函数

		/// <summary>设置分词的种类。</summary>
		/// <param name="kind">分词种类</param>
		public Token(TokenType kind)
		:this(kind, 0, 0) {}
		
		/// <summary>设置分词种类、列、与行。</summary>
		/// <param name="kind">分词种类</param>
		/// <param name="col">所在列</param>
		/// <param name="line">所在行</param>
		public Token(TokenType kind, int col, int line)
		:this(kind , col, line, null) {}
		
		/// <summary>设置分词种类、列、与行、文字原始值。</summary>
		/// <param name="kind">分词种类</param>
		/// <param name="col">所在列</param>
		/// <param name="line">所在行</param>
		/// <param name="val">文字原始值</param>
		public Token(TokenType kind, int col, int line, string val)
		: this(kind , col, line, val, null) {}
				
		/// <summary>设置一个分词</summary>
		/// <param name="kind">Token Kind</param>
		/// <param name="col">Column location</param>
		/// <param name="line">Line location</param>
		/// <param name="val">Real string value</param>
		/// <param name="literalValue">Literial value, for example, source: "a", then
		/// literalValue will be a and val will be "a".</param>
		public Token(TokenType kind, int col, int line, string val, object literalValue)
		{
			this.kind = kind;
			this.col = col;
			this.line = line;
			this.val = val;
            this.literalValue = literalValue;
            // TRUE and FALSE tokens always get fixed text and a bool value, and any arguments
            // passed in are ignored.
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
		#endregion

		public override string ToString()
		{
			switch (kind)
			{
				case TokenType.ID:
					return string.Format("{0}", val);
				case TokenType.NUM:
					return string.Format("{0}", literalValue);
                case TokenType.FUNNAME:
					return string.Format("{0}", val);				
				default:
					switch (kind)
					{
                        case TokenType.LT:
							return string.Format("<");
                        case TokenType.GT:
							return string.Format(">");
                        case TokenType.GTEQ:
							return string.Format(">=");
                        case TokenType.LTEQ:
							return string.Format("<=");
                        case TokenType.EQ:
                            return string.Format("==");
                        case TokenType.NEQ:
							// Shown as "<>", although the lexer never produces NEQ.
							return string.Format("<>");
                        case TokenType.OR:
                            return string.Format("|");
                        case TokenType.AND:
                            return string.Format("&");
                        case TokenType.MUL:
							return string.Format("*");
                        case TokenType.MINUS:
							return string.Format("-");
						case TokenType.PLUS:
							return string.Format("+");                        
                        case TokenType.DIV:
							return string.Format("/");
                        default:
                            return string.Format("{0}", kind);
					}
			}
		}
	}
	#endregion	

	#region TokenType的定义
	/// <summary>分词的种类。</summary>
	public enum TokenType
	{  
        // 非法
        ERROR_TOKEN,
        // 文件尾
        ENDFILE,
        // 周期声明
        PERIOD,
        // 名称
        NAME,

        CODE,
        // 结束
        END,

        // 函数名称，函数表达式中使用
        FUNNAME,
        // 变量，用于变量表达式
        ID,
        // 数字
        NUM,
        // 赋值
        ASSIGN,
        // 等式
        EQ,
        // 大于
        GT,
        // 小于
        LT,
        // 大于等于
        GTEQ,
        // 小于等于
        LTEQ,
        // 不等于
        NEQ,
        // 加号
        PLUS,
        // 减号
        MINUS,
        // 乘号
        MUL,
        // 除号
        DIV,
        // 左括号
        LPAREN,
        // 右括号
        RPAREN,
        // 分号
        SEMI,
        // 左索引的'['
        LIDX,
        // 右索引的']'
        RIDX,
        // 与，用于条件判断中
        AND,
        // 或，用于条件判断中
        OR,
        // 逗号，用于分隔函数参数
        COMMA,
        // 字符串
        STRING,
        // 非，用于条件判断中
        NOT,

        DOT,

        TRUE, 

        FALSE
    }
	#endregion
    public enum ExpKind
    {
        ConstK, OpK, IdK
    }
    public enum StmtKind
    {
        NullK, IfK, WhileDoK, DoWhileK, AssignK, BreakK, ContinueK, CodeK
    }
    /// <summary>some nodes may contain others</summary>
    public enum NodeKind
    {
        StmtK, ExpK, FunK, IdxK
    }

    /// <summary>every nodes declare kind will be one of the following</summary>  
    public enum DeclareKind
    {
        VarK, ParaK, TempK, ResK
    }
    enum ExpType
    {
        Void, Interger, Float, Bool, String
    }
	#region Parser相关类型的定义
	/// <summary>错误处理的委托。</summary>
	/// <param name="msg">错误消息</param>
    public delegate void ErrorMsgProc(int line, int col, string msg);
	/// <summary>错误处理的委托。</summary>
	/// <param name="n">Token type</param>
    public delegate void ErrorCodeProc(int line, int col, TokenType n);
	#endregion

    /// <summary>Constant Expression type kind</summary>
    public enum ConstExpKind
    {
        UnknownK, NumK, StringK, BoolK
    }
    public enum TextState
    {
        Test, Lib
    }

    //程序支持的语言，目前支持FS
    public enum SupportedLanguage
    {
        FS
    }

    public enum RangeType
    {
        All,
        Part,
        None
    }

    
}
