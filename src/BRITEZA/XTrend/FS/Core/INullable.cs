/*
 * Lets a value report through IsNull that it stands for null.
 */
namespace BRITEZA.XTrend.FS.Core
{
	public interface INullable
	{
		bool IsNull { get; }
	}
}
