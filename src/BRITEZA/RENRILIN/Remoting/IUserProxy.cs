/*
 * User registration and checks. AddUser and AddUserGTI take the same ten arguments and return a
 * string, and the existence checks return bool.
 */
namespace BRITEZA.RENRILIN.Remoting
{
	/// <summary>
	/// 用户注册与校验的函数
	/// </summary>
	public interface IUserProxy
	{
        string AddUser(string userName, string passwd1, string pwdHint, string nickName, int quizID, string answer, string email, string mobile, string phone, string agentID);

        bool IsExistUser(string userName);

        string ValidtorUser(string userName);

        bool IsExistEmail(string email);

        bool retrievePWD(string userName);

        string AddUserGTI(string userName, string passwd1, string pwdHint, string nickName, int quizID, string answer, string email, string mobile, string phone, string agentID);

        /// <summary>
        /// GTI counterpart of IsExistUser.
        /// </summary>
        bool IsExistUserGTI(string userName);
	}

}
