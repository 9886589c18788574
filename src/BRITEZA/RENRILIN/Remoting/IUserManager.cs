/*
 * Product-management calls: lookups by id for products, functions, versions, menu nodes and
 * rights, plus login, tracking of used minutes, and adds that report a bool. Named tables and SQL
 * text return DataTable.
 */
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IUserManager
    {
        //得到指定的数据列表
        DataTable GetDataTable(string name);

        //根据版本和用户得到菜单列表
        DataTable GetUserMenuNodes(string versionid, string userid);

        //执行指定的SQL
        DataTable GetSQLTable(string strSQL);

        //执行一般的SQL
        bool DoExecSQL(string sSQL);
        
        //根据产品ID获得对象
        Products GetProductByID(string pID);

        //登录产品管理系统
        bool IsLogin(string uid, string pwd);

        //添加一个产品
        bool AddProduct(Products product);

        //根据功能ID获得功能对象
        Functions GetFunction(string funcID);

        //添加一个功能
        bool AddFunction(Functions func);

        //根据版本ID获得版本对象
        PVersions GetVersionByID(string pID);

        //根据版本号和菜单ID取得菜单节点
        MenuNode GetMenuNode(string vID, string nID);

        //根据版本和节点取得当前用户的权限
        Right GetUserRight(string vID, string nID);


        //得到当前登录用户的已使用分钟数
        int GetUserTime(string userID);

        //更新当前登录用户的已使用分钟数
        void SendUserTime(string userID, int time);

        /// <summary>
        /// AddCent and AddMoney each take an int amount for one user and report a bool.
        /// </summary>
        bool AddCent(string userID, int cent);

        bool AddMoney(string userID, int money);
    }
}
