/*
 * Holds one compiled script's entry: its relative file path, the root AST node built for it, its
 * name and its data period. Globals keeps these objects in SymTable and CurrentFileContent. Each
 * property only reads or writes its backing field, with no checks and no defaults.
 */
#region Using Directives
#endregion

namespace BRITEZA.RENRILIN.FS.SLNCore
{
    /// <summary>
    /// 经脚本编译后形成的语法树结构文件片段
    /// </summary>
    public class FileContent
    {
        #region constructor
        /// <summary>
        /// Leaves every field at its default, so FileName, Node and SLNName start null and
        /// SLNPeriods holds the enum's zero value until a caller sets them.
        /// </summary>
        public FileContent()
        {
        }
        #endregion

        #region Private Field
        /// <summary>
        /// 文件相对路径
        /// </summary>
        private string filename;
        /// <summary>
        /// 文件在语法树中的ＡＳＴ语法节点
        /// </summary>
        private INode node;
        /// <summary>
        /// SLN名称
        /// </summary>
        private string name;
        /// <summary>
        /// SLN数据周期
        /// </summary>
        private BRITEZA.XTrend.FS.DataInterface.KLineDatePeriods kdp;
        #endregion

        #region Property
        /// <summary>
        /// 文件相对路径
        /// </summary>
        public string FileName
        {
            get
            {
                return filename;
            }
            set
            {
                filename = value;
            }
        }
        /// <summary>
        /// 文件在语法树中的ＡＳＴ语法节点
        /// </summary>
        public INode Node
        {
            get
            {
                return node;
            }
            set
            {
                // Any node is accepted, including null, and nothing checks that it belongs to the
                // file named in FileName.
                node = value;
            }
        }
        /// <summary>
        /// SLN名称
        /// </summary>
        public string SLNName
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        /// <summary>
        /// SLN数据周期
        /// </summary>
        public BRITEZA.XTrend.FS.DataInterface.KLineDatePeriods SLNPeriods
        {
            get
            {
                return kdp;
            }
            set
            {
                kdp = value;
            }
        }
        #endregion
    }
}
