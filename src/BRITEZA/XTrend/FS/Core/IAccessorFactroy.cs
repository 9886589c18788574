/*
 * Lazily builds one AccessCore on the first request and returns that same instance as the
 * IAccessor afterwards.
 */
namespace BRITEZA.XTrend.FS.Core
{
    public class IAccessorFactroy
    {
        /// <summary>
        /// Stays null until the first GetIAccessor call.
        /// </summary>
        private static IAccessor iaccessor;
        public static IAccessor GetIAccessor()
        {
            if (iaccessor == null)
            {
                AccessCore ac = new AccessCore();
                iaccessor = ac;
                return ac;
            }
            else
                return iaccessor;
        }
    }
}
