/*
 * Base for syntax tree nodes. A node links to the next node of its chain through Sibling, which is
 * how statement lists and argument lists are walked. It also keeps a separate Children list and
 * its source start and end points. Each node type supplies AcceptVisitor for double dispatch.
 * AcceptChildren gives every child the same data, drops their results and returns that data
 * unchanged.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BRITEZA.XTrend.FS.Core
{
	/// <summary>
	/// 语法树节点的基类：兄弟链、子节点、源码位置，以及交给访问者的分派
	/// </summary>
	public abstract class AbstactNode : INode, INullable
	{
		private INode sibling;
		private List<INode> children = new List<INode>();
		private Point startLocation;
		private Point endLocation;

		public INode Sibling {
			get {
				return sibling;
			}
			set {
				sibling = value;
			}
		}

		public List<INode> Children {
			get {
				return children;
			}
		}

		public Point StartLocation {
			get {
				return startLocation;
			}
			set {
				startLocation = value;
			}
		}

		public Point EndLocation {
			get {
				return endLocation;
			}
			set {
				endLocation = value;
			}
		}

		/// <summary>
		/// False for real nodes; the null-object node overrides it so walks along a chain can stop
		/// on it.
		/// </summary>
		public virtual bool IsNull {
			get {
				return false;
			}
		}

		public object AcceptChildren(IAstVisitor visitor, object data)
		{
			foreach (INode child in children)
				child.AcceptVisitor(visitor, data);
			return data;
		}

		public abstract object AcceptVisitor(IAstVisitor visitor, object data);
	}
}
