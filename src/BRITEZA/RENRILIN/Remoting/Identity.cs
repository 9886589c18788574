/*
 * Serializable record of the user returned by authentication: ID, name and password.
 */
using System;

namespace BRITEZA.RENRILIN.Remoting
{
    /// <summary>
    /// 登录用户
    /// </summary>
    [Serializable]
    public class Identity
    {
        public string UserID { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
