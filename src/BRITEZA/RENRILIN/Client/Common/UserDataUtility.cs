/*
 * Returns a folder named after the user under the application's startup directory. It creates the
 * folder on first use, so callers can write into it immediately.
 */
using System.Windows.Forms;
using System.IO;

namespace BRITEZA.RENRILIN.Client.Common
{
    public static class UserDataUtility
    {
        public static string GetFolder(string username)
        {
            string folder = null;

            folder = Path.Combine(Application.StartupPath, username);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            return folder;
        }
    }
}
