/*
 * Lazily loads and caches a QuickTo object that VersionUtility deserializes under the key
 * "QuickTo".
 */
using BRITEZA.RENRILIN.Entity;

namespace BRITEZA.RENRILIN.Client.Common
{
    public static class Custom
    {
        #region QuickTo

        public static QuickTo QuickTo
        {
            get
            {
                // If deserialization yields null, the next read tries Init again.
                if (quickTo == null)
                {
                    Init();
                }

                return quickTo;
            }
        }

        public static void Init()
        {
            quickTo = VersionUtility.Deserialize<QuickTo>("QuickTo");
        }

        private static QuickTo quickTo = null;
        #endregion
    }
}
