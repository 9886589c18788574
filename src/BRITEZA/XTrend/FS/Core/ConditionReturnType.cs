/*
 * Two kinds of condition result: a range or a single boolean.
 */
namespace BRITEZA.XTrend.FS.Core
{
	internal enum ConditionReturnType
	{
		Range = 0,
		BOOL = 1,
	}
}
