/*
 * Collects parse and check errors. SynErr, SemErr and Error are public delegate fields. By default
 * each one appends an Error with line and column to ErrorList and increments count. Callers may
 * replace them, in which case the list and count hold only what the replacement adds. ToString
 * prints one error per line.
 */
using System.Collections.Generic;
using System.Text;

namespace BRITEZA.XTrend.FS.Core
{
    public class Errors
    {
        public int count = 0;
        // error message counter
        public ErrorCodeProc SynErr;
        public ErrorCodeProc SemErr;
        public ErrorMsgProc Error;
        private List<Error> errorList;
        public List<Error> ErrorList
        {
            get { return errorList; }
        }

        public override string ToString()
        {   
            StringBuilder sb = new StringBuilder();
            foreach (Error e in errorList)
            {
                sb.AppendLine(e.ToString());
            }
            return sb.ToString();
        }

        public Errors()
        {
            SynErr = DefaultCodeError;
            SemErr = DefaultCodeError;
            Error = DefaultMsgError;
            errorList = new List<Error>();
        }

        void DefaultCodeError(int line, int col, TokenType n)
        {
            Error e = new Error();
            e.Line = line;
            e.Column = col;
            // The handlers that take a token type report only the missing type, after the word for
            // "missing".
            e.ErrorMessage = "缺少" + n.ToString();
            errorList.Add(e);
            count++;
        }

        void DefaultMsgError(int line, int col, string s)
        {
            Error e = new Error();
            e.Line = line;
            e.Column = col;
            e.ErrorMessage = s;
            errorList.Add(e);
            count++;
        }
    }
}
