/*
 * Visitor contract with one Visit overload per syntax-tree node class, each taking and returning
 * an untyped data object, so a node can pass itself to the overload for its own class.
 */
namespace BRITEZA.XTrend.FS.Core
{
	public interface IAstVisitor
	{
		object Visit(IfElseStatement ifStatement, object data);

		object Visit(VarExpression varExpression, object data);

		object Visit(OpExpression opExpression, object data);

		object Visit(DoWhileStatement dowhileStatement, object data);

		object Visit(AssignStatement assignStatement, object data);

		object Visit(ConstExpression constExpression, object data);

		object Visit(ParaExpression paraExpression, object data);

		object Visit(WhileDoStatement whiledoStatement, object data);

		object Visit(BreakStatement breakStatement, object data);

		object Visit(ContinueStatement continueStatement, object data);

		object Visit(FunExpression funExpression, object data);

		object Visit(IDXExpression idxExpression, object data);
	}
}
