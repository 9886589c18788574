/*
 * Defines the expression tree that AstVisitor evaluates. Each node dispatches to the visitor
 * method for its own type through AcceptVisitor. Parameter lists are chains of nodes joined by
 * Sibling and ended by the shared NullExpression, which callers detect through IsNull.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BRITEZA.RENRILIN.FS.SLNCore
{
    /// <summary>
    /// 表达式节点的基类；参数表经 Sibling 相连，以 Expression.Null 结尾
    /// </summary>
    public abstract class Expression : INode, INullable
    {
        private INode sibling;
        /// <summary>
        /// Walked only by AcceptChildren; operands of the concrete nodes live in typed properties
        /// such as Left and Right.
        /// </summary>
        private List<INode> children = new List<INode>();
        private Point startLocation;
        private Point endLocation;

        public static NullExpression Null
        {
            get { return NullExpression.Instance; }
        }

        public INode Sibling
        {
            get { return sibling; }
            set { sibling = value; }
        }

        public List<INode> Children
        {
            get { return children; }
        }

        public Point StartLocation
        {
            get { return startLocation; }
            set { startLocation = value; }
        }

        public Point EndLocation
        {
            get { return endLocation; }
            set { endLocation = value; }
        }

        public virtual bool IsNull
        {
            get { return false; }
        }

        public object AcceptChildren(IAstVisitor visitor, object data)
        {
            // Each child's visitor result is discarded, and the incoming data is returned
            // unchanged.
            foreach (INode child in children)
                child.AcceptVisitor(visitor, data);
            return data;
        }

        public abstract object AcceptVisitor(IAstVisitor visitor, object data);
    }

    public class NullExpression : Expression
    {
        /// <summary>
        /// Created once when the type initializes; the private constructor keeps it the only
        /// instance, so Expression.Null returns this object every time.
        /// </summary>
        private static NullExpression nullExpression = new NullExpression();

        public static NullExpression Instance
        {
            get { return nullExpression; }
        }

        public override bool IsNull
        {
            get { return true; }
        }

        private NullExpression()
        {
        }

        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            // Returns null without calling the visitor, so an empty slot evaluates to null.
            return null;
        }

        public override string ToString()
        {
            return "[NULL]";
        }
    }

    /// <summary>
    /// 运算：Left Op Right；! 只有 Right
    /// </summary>
    public class OpExpression : Expression
    {
        private Token op;
        private Expression left;
        private Expression right;

        public Token Op
        {
            get { return op; }
            set { op = value; }
        }

        public Expression Left
        {
            get { return left; }
            set { left = value; }
        }

        public Expression Right
        {
            get { return right; }
            set { right = value; }
        }

        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            return visitor.Visit(this, data);
        }

        public override string ToString()
        {
            // A null Left marks a unary operator, printed as the operator followed by its operand,
            // e.g. !x. Binary nodes print parenthesized as (left op right).
            if (left == null)
                return string.Format("{0}{1}", op, right);
            return string.Format("({0} {1} {2})", left, op, right);
        }
    }

    /// <summary>
    /// 常量：数字、字符串、TRUE/FALSE，值在 Const.literalValue
    /// </summary>
    public class ConstExpression : Expression
    {
        private Token constToken;

        public Token Const
        {
            get { return constToken; }
            set { constToken = value; }
        }

        public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            return visitor.Visit(this, data);
        }

        public override string ToString()
        {
            // NUM tokens print through Token.ToString; strings and TRUE/FALSE print their raw val.
            return constToken.kind == TokenType.NUM ? constToken.ToString() : constToken.val;
        }
    }
}
