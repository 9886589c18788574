/*
 * Abstract base for statements. Null and CheckNull hand out the single NullStatement instance, so
 * a null reference can be swapped for an explicit empty statement.
 */
namespace BRITEZA.XTrend.FS.Core
{		
	public abstract class Statement : AbstactNode, INullable
	{
		public static new NullStatement Null {
			get {
				return NullStatement.Instance;
			}
		}
		
		public virtual new bool IsNull {
			get {
				return false;
			}
		}
		
		public static Statement CheckNull(Statement statement)
		{
			return (statement == null) ? (Statement)NullStatement.Instance : statement;
		}

		protected Statement()
		{
		}
	}
}
