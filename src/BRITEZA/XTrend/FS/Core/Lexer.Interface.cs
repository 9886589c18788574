/*
 * Syntax-tree node with a sibling link for statement sequences, child nodes, start and end source
 * positions, and visitor entry points.
 */
using System.Drawing;

namespace BRITEZA.XTrend.FS.Core
{
	public interface INode
	{
		INode Sibling
		{
			get;
			set;
		}

		System.Collections.Generic.List<INode> Children
		{
			get;
		}

		Point StartLocation
		{
			get;
			set;
		}

		Point EndLocation
		{
			get;
			set;
		}

		object AcceptChildren(IAstVisitor visitor, object data);

		object AcceptVisitor(IAstVisitor visitor, object data);
	}
}
