/*
 * Provides the single shared empty statement that marks absent bodies and ends sibling chains. Its
 * constructor is private, so Instance is the only object of this type.
 */
using System;

namespace BRITEZA.XTrend.FS.Core
{	
	public class NullStatement : Statement
	{
		static NullStatement nullStatement = new NullStatement();
		
		public override bool IsNull {
			get {
				return true;
			}
		}
		
		public static NullStatement Instance {
			get {
				return nullStatement;
			}
		}
		
		NullStatement()
		{
		}
		
	    public override object AcceptVisitor(IAstVisitor visitor, object data)
        {
            // The visitor is not called for it; data is returned unchanged.
            return data;
        }
        
		public override string ToString()
		{
			return String.Format("[NULL]");
		}
	}
}
