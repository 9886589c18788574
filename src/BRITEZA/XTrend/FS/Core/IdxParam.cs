/*
 * Describes one declared index: its declaration kind, the kind of value it returns, an optional
 * default, a list of temporary values and the FileContent it refers to.
 */
using System;
using System.Collections.Generic;


namespace BRITEZA.XTrend.FS.Core
{
    /// <summary>
    /// 指标定义参数类，用于定义指标，包含指标类型，返回值类型等
    /// </summary>
    public class IdxParam
    {
        private DeclareKind type;

        private ConstExpKind returntype;

        /// <summary>
        /// Stored as Object, so nothing here ties the default to the kind held in returntype.
        /// </summary>
        private Object defval;

        private List<Object> tempValList;

        private FileContent file;

        /// <summary>
        /// 构造函数，初始化临时结果集
        /// </summary>
        public IdxParam()
        {
            // The temporary list starts empty, not null, though its setter still lets callers
            // replace it.
            tempValList = new List<Object>();
        }

        /// <summary>
        /// 指标类型，可以是PARA参数类型或RES结果类型
        /// </summary>
        public DeclareKind IdxType
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 返回类型，比如整形，字符串型等
        /// </summary>
        public ConstExpKind ReturnType
        {
            get { return returntype; }
            set { returntype = value; }
        }

        /// <summary>
        /// 指标默认值，用于参数指标
        /// </summary>
        public Object DefaultValue
        {
            get { return defval; }
            set { defval = value; }
        }

        /// <summary>
        /// 临时结果集。当PARA指标加入临时结果集时，会在用到指标的时候把指标默认值放从默认值入临时结果集
        /// </summary>
        public List<Object> TempValList
        {
            get { return tempValList; }
            set { tempValList = value; }
        }

        /// <summary>
        /// 引用文件指向引用文件的文件内容
        /// </summary>
        public FileContent FileContent
        {
            get { return file; }
            // Setting this only stores the reference; it does not add this entry to that file's
            // Idxes.
            set { file = value; }
        }
    }
}
