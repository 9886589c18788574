/*
 * Holds one external program's name, path and start argument as strings that start empty rather
 * than null. ToString returns only the name, so a list or combo box showing these objects displays
 * the name.
 */
namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 外部程序：名称、程序路径与启动参数（ThirdPartyValue.xml 中的 name、url、argument）。
    /// </summary>
    public class ProgramDetailInfo
    {
        private string name = string.Empty;
        private string path = string.Empty;
        private string argument = string.Empty;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public string Argument
        {
            get { return argument; }
            set { argument = value; }
        }

        public override string ToString()
        {
            return name;
        }
    }
}
