using Xunit;

namespace XTrend.Tests.Data
{
    /// <summary>
    /// The data tests run on their own, after the parallel ones: Mono's runtime has crashed while
    /// BinaryFormatter loaded types on one thread and other tests loaded assemblies on others.
    /// </summary>
    [CollectionDefinition("Data", DisableParallelization = true)]
    public class DataCollection
    {
    }
}
