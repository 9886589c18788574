/*
 * Syntax-tree nodes for the script's control statements (if/else, while, do-while, break,
 * continue) and for assignment. Each node passes itself to the matching IAstVisitor overload. Each
 * node also renders itself as indented pseudo-source in ToString, walking body statements as
 * sibling chains. The shared Globals.level counter is raised for each child and lowered again
 * afterwards. The statement-valued setters swap a null for the shared Statement.Null instance, so
 * an empty body is stored as an explicit null statement.
 */
using System;
namespace BRITEZA.XTrend.FS.Core
{
	public class IfElseStatement:Statement
	{
		#region Private Instance
	    private Expression condition;
		private Statement  trueStatement;
		private Statement  falseStatement;
		#endregion

		#region Public Instance
		public Expression Condition {
			get {
				return condition;
			}
			set {
				condition = value;
			}	
		}
		
		public Statement TrueStatement {
			get {
				return trueStatement;
			}
			set {
				// Null is replaced by the shared null statement, so ToString and visitors see an
				// explicit empty body rather than a null reference.
				trueStatement = (value != null)? value : Statement.Null;
			}
		}

		public Statement FalseStatement {
			get {
				return falseStatement;
			}
			set {
				falseStatement = (value != null)? value : Statement.Null;
			}	
		}
        
        public bool HasElseStatements {
            get {
                // Setting FalseStatement to null stores Statement.Null, which makes this report
                // false.
                return !(falseStatement == Statement.Null);
            }
        }
		#endregion

		#region Constructor
		public IfElseStatement()
		{
		}
		#endregion	
		
		#region
        /// <summary>
        /// Double dispatch: the static type of this selects the visitor's IfElseStatement overload,
        /// and that call's result is returned unchanged.
        /// </summary>
        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            return visitor.Visit(this, data);
        }
        
		public override string ToString()
		{
			string trueStatementString = "";
			string falseStatementString = "";
			Util util = new Util();
			Statement tmp = TrueStatement;
			// Walks the body as a sibling chain until it reaches the shared null statement or a
			// plain null. Each child is rendered while Globals.level is one higher, and the level
			// is lowered before moving on, so the counter ends where it started.
			while (tmp != Statement.Null && tmp != null)
			{
				Globals.level++;
				// Each child's text is prefixed by util.spaces() called at the raised level, and
				// is followed by one space.
				trueStatementString += util.spaces() + tmp.ToString() + " ";
				tmp = (Statement)tmp.Sibling;
				Globals.level--;
			}

			tmp = FalseStatement;
			while (tmp != Statement.Null && tmp != null)
			{		
				Globals.level++;
				falseStatementString += util.spaces() + tmp.ToString() + " ";
				tmp = (Statement)tmp.Sibling;
				Globals.level--;
			}	

			// An empty rendered part selects a shorter layout: with no else text the ELSE line is
			// dropped, and with only else text the true part is left out. Example: one body
			// statement s and no else gives IF and the condition, a newline, the indented text of
			// s plus a space, a newline, then the ENDIF line.
			if (falseStatementString.Length == 0)
				return String.Format("IF {0}\n{1}\n" + util.spaces() + "ENDIF", Condition, trueStatementString);
			else if (trueStatementString.Length == 0)
				return String.Format("IF {0}\n" + util.spaces() + "ELSE\n{1}\n" + util.spaces() + "ENDIF", Condition, falseStatementString);
			else
				return String.Format("IF {0}\n{1}\n" + util.spaces() + "ELSE\n{2}\n" + util.spaces() + "ENDIF", Condition, trueStatementString, falseStatementString);
		}
		
		#endregion
	}
	
	public class WhileDoStatement:Statement
	{
		#region Private Instance
	    private Expression condition;
		private Statement  loopStatement;
		#endregion

		#region Public Instance
		public Expression Condition {
			get {
				return condition;
			}
			set {
				condition = (value != null)? value : Expression.Null;
			}	
		}
		
		public Statement LoopStatement {
			get {
				return loopStatement;
			}
			set {
				loopStatement = (value != null)? value : Statement.Null;
			}
		}
		#endregion

		#region Constructor
		public WhileDoStatement()
		{
		}
		#endregion	
		
		#region
        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            return visitor.Visit(this, data);
        }
        
		/// <summary>
		/// Renders WHILE, then the body chain one level deeper, then ENDWHILE with util.spaces()
		/// called at the caller's level.
		/// </summary>
		public override string ToString()
		{
			string loopStatementString = "";
			Util util = new Util();
			Statement tmp = LoopStatement;
			while (tmp != Statement.Null && tmp != null)
			{
				Globals.level++;
				loopStatementString += util.spaces() + tmp.ToString() + " ";
				tmp = (Statement)tmp.Sibling;
				Globals.level--;
			}
			return String.Format("WHILE {0}\n{1}\n" + util.spaces() + "ENDWHILE", Condition, loopStatementString);
		}
		#endregion
	}
	
	public class DoWhileStatement:Statement
	{
		#region Private Instance
	    private Expression condition;
		private Statement  loopStatement;
		#endregion

		#region Public Instance
		public Expression Condition {
			get {
				return condition;
			}
			set {
				condition = (value != null)? value : Expression.Null;
			}	
		}
		
		public Statement LoopStatement {
			get {
				return loopStatement;
			}
			set {
				loopStatement = (value != null)? value : Statement.Null;
			}
		}
		#endregion

		#region Constructor
		public DoWhileStatement()
		{
		}
		#endregion	
		
		#region
        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            return visitor.Visit(this, data);
        }
        
		public override string ToString()
		{
			string loopStatementString = "";
			Util util = new Util();
			Statement tmp = LoopStatement;
			while (tmp != Statement.Null && tmp != null)
			{
				Globals.level++;
				loopStatementString += util.spaces() + tmp.ToString() + " ";
				tmp = (Statement)tmp.Sibling;
				Globals.level--;
			}
			// The condition is printed after the body and ends with a semicolon, following DO ...
			// WHILE source order.
			return String.Format("DO\n{0}\n" + util.spaces() + "WHILE {1};", loopStatementString, Condition);
		}
		#endregion
	}
	
	public class BreakStatement : Statement
	{
		/// <summary>
		/// Holds the token passed to the constructor; ToString ignores it and prints a fixed tag.
		/// </summary>
		public Token token;
		
		public BreakStatement(Token t)
		{
			token = t;
		}
        
        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            return visitor.Visit(this, data);
        }
        
		public override string ToString()
		{
			return "[Break]";
		}
	}
	
	
	public class ContinueStatement : Statement
	{
    	public Token token;
		public ContinueStatement(Token t)
		{
			token = t;
		}
        
        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            return visitor.Visit(this, data);
        }
        
		public override string ToString()
		{
			return "[Continue]";
		}
	}
    
    public class AssignStatement:Statement
    {
        private Token t;
        private Expression exp;
        
        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            return visitor.Visit(this, data);
        }
     	
     	public Token AssignToken {
     		get {
     			return t;
     		}
     		
     		set {
     			t = value;
     		}
     	}
     	
     	public Expression AssignExpression {
     		get {
     			return exp;
     		}
     		set {
     			// A null expression is stored as Expression.Null, while AssignToken is stored
     			// exactly as given.
     			exp = value ?? Expression.Null;
     		}
     	}
		
        public override string ToString()
        {
            // The target is printed through Token.ToString, so an ID token whose val is x prints
            // as x = followed by the expression's text.
            return String.Format("{0} = {1}", t, exp);
        }
        
        public AssignStatement()
        {
        }
    }
}
