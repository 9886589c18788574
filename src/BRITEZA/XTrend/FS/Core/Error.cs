/*
 * Stores the line, column and message of one error found in a source file, and joins them into one
 * display string; all three are plain settable properties with no range or null checks.
 */
namespace BRITEZA.XTrend.FS.Core
{
    public class Error
    {
        private int line;
        private int col;
        private string msg;

        /// <summary>
        /// 获得或设置源文件中发生错误的位置的行号
        /// </summary>
        public int Line
        {
            get
            {
                return line;
            }
            set
            {
                line = value;
            }
        }

        /// <summary>
        /// 获得或设置源文件中发生错误的位置的列号
        /// </summary>
        public int Column
        {
            get
            {
                return col;
            }
            set
            {
                col = value;
            }
        }

        /// <summary>
        /// 获得或设置具体的错误信息
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return msg;
            }
            set
            {
                msg = value;
            }
        }

        /// <summary>
        /// 返回错误详细信息
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "行 " + line.ToString() + "列 " + col.ToString() + ": " + msg;
        }
    }
}
