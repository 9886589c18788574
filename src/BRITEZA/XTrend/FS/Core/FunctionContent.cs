/*
 * Pairs a method's reflection metadata with a parameter count and an optional text description.
 */
using System;
using System.Reflection;

namespace BRITEZA.XTrend.FS.Core
{
    /// <summary>
    /// 函数内容,内含函数的参数个数与函数的元数据
    /// </summary>
    public class FunctionContent
    {
        private int paranum;
        private String comment;
        private MethodInfo method;

        /// <summary>
        /// 创建一个函数对象
        /// </summary>
        /// <param name="p">该函数的参数个数</param>
        /// <param name="m">该函数的元数据</param>
        public FunctionContent(int p, MethodInfo m){
            // The count p is stored as given; nothing checks it against the parameters of m.
            paranum=p;
            method=m;
            // The description stays null until Comment is set.
            comment=null;
        }
        /// <summary>
        /// 读取或修改函数的参数个数
        /// </summary>
        public int ParaNum
        {
            get { return paranum; }
            set { paranum = value; }
        }
        /// <summary>
        /// 函数的文字说明
        /// </summary>
        public String Comment
        {
            get { return comment; }
            set { comment = value; }
        }
        /// <summary>
        /// 函数的元数据
        /// </summary>
        public MethodInfo Method
        {
            // Read-only, so the method is fixed at construction while ParaNum and Comment can
            // still change.
            get { return method; }
        }
    }
}
