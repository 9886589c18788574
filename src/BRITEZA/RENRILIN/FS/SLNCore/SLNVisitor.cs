/*
 * Evaluates parsed stock-selection scripts for a stock. InitAllSlnFiles parses every *.sln file
 * under the assembly's system/sln folder into Globals.SymTable. GetSLNListResults looks a script
 * up by name, stores the stock id and the script's period in the shared globals, and walks its
 * tree with one AstVisitor. A result is returned only when the walk yields a bool[]. All state
 * lives in the static Globals and the static hasinit flag, so every instance shares it, and Clear
 * resets it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using BRITEZA.XTrend.FS.DataInterface;

namespace BRITEZA.RENRILIN.FS.SLNCore
{

    public class SLNVisitor : ISLNVisitor
    {
        private static bool hasinit = false;

        AstVisitor av = new AstVisitor();

        #region ISLNVisitor 成员

        public List<bool> GetSLNListResults(string stockId, string sln)
        {
            // The stock id is stored even when the script name is unknown.
            Globals.StockId = stockId;

            if (Globals.SymTable.ContainsKey(sln))
            {
                FileContent fc = Globals.SymTable[sln];
                // The period declared in the script is stored in the shared globals immediately
                // before the tree walk.
                Globals.kdp = fc.SLNPeriods;

                return getSLNResults(fc.Node);
            }

            return null;
        }

        private List<bool> getSLNResults(INode node)
        {
            object val = node.AcceptVisitor(av, null);
            if (val == null)
                return null;

            // Only a bool[] result is converted; any other value, array or not, gives null.
            if (val is Array)
            {
                if (val is bool[])
                {
                    List<bool> lb = new List<bool>();
                    bool[] tmp = (bool[])val;
                    for (int i = 0; i < tmp.Length ; i++)
                        lb.Add(tmp[i]);
                    return lb;
                }
            }
            return null;
        }

        public object GetLastSLNResult(string stockId, string sln)
        {
            List<bool> b = GetSLNListResults(stockId, sln);
            // The last element is returned boxed, or null when there is no result or the list is
            // empty.
            if (b == null || b.Count == 0)
                return null;
            else
                return b[b.Count-1];
        }

        public void SetDataInterface(IFinanceScript ifs)
        {
            Globals.ifscript = ifs;
        }

        public bool HasInit
        {
            get { return hasinit; }
        }

        public List<string> InitAllSlnFiles()
        {
            string dd = Assembly.GetExecutingAssembly().Location;
            // Strips the file name to get the assembly's folder, then appends system/sln.
            dd = dd.Substring(0, dd.LastIndexOf(Path.DirectorySeparatorChar));
            string dir_sln = dd + "/system/sln";
            List<string> ls = new List<string>();
            if (Directory.Exists(dir_sln))
            {
                DirectoryInfo d = new DirectoryInfo(dir_sln);

                FileInfo[] f = d.GetFiles("*.sln");
                for (int i = 0; i < f.Length ; i++ )
                {
                    Globals.CurrentFileName = f[i].FullName;
                    StreamReader r = new StreamReader(f[i].FullName);
                    if (r == null)
                    {
                        ls.Add(Globals.CurrentFileName+": 脚本文件不合法");
                        return ls;
                    }
                       
                    IParser p = ParserFactory.CreateParser(SupportedLanguage.FS, r);
                    p.Parse();
                    // A file that fails to parse is reported as 'path: errors' and loading moves
                    // on to the next file.
                    if (p.Errors.count != 0)
                    {
                        ls.Add(Globals.CurrentFileName+": "+p.Errors);                        
                    }                  
                }
            }
            else
                ls.Add(dir_sln + "路径不存在" );

            // The flag is set even when the folder is missing or files failed.
            hasinit = true;
            return ls;

        }

        public void Clear()
        {
            Globals.CurrentFileContent = null;
            Globals.CurrentFileName = "";
            Globals.level = 0;
            Globals.StockId = "";
            // The parsed scripts are dropped, so InitAllSlnFiles must run again before any lookup
            // succeeds.
            Globals.SymTable.Clear();
            Globals.TotalDay = 0;
            Globals.valList.Clear();
            hasinit = false;
        }
        #endregion
    }
}
