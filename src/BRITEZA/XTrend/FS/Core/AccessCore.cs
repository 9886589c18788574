/*
 * Loads, checks and evaluates a library of scripted indexes behind IAccessor. InitIdxFiles reads
 * serialized IndexFileInfo scripts from system/idx and more scripts from the static factory, then
 * parses each one with the FS parser. It then runs Traverse.checkTrees once over them all, and
 * ImportIDXFile adds a single file the same way. Lookups and evaluation read Globals.NsToIDXTable.
 * Every instance shares one library, because idb and hasinit are static and all other state sits
 * in Globals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.XTrend.FS.Core
{
    sealed class AccessCore : IAccessor
    {
        #region IAccessor members

        /// <summary>
        /// Static, so a factory set on any instance serves all of them. While it is null,
        /// InitIdxFiles throws at the system-index call, records the failure and returns before
        /// checkTrees.
        /// </summary>
        static IDBYFactory idb = null;
        /// <summary>
        /// InitIdxFiles and ImportIDXFile set this true first, and any failure step or Clear sets
        /// it false, so true means the latest load recorded no failure.
        /// </summary>
        private static bool hasinit = false;

        public List<string> GetAllNamespaces()
        {
           List<string> retlist = new List<string>();
           IEnumerator<string> ie = Globals.NsToIDXTable.Keys.GetEnumerator();
           while (ie.MoveNext())
           {
               retlist.Add(ie.Current);
           }
           return retlist;
        }

        public List<string> GetIdxFromNamespace(string ns)
        {
            // Upper-casing makes "ma" and "MA" the same lookup. An unknown namespace gives an
            // empty list rather than null.
            ns = ns.ToUpper();
            List<string> retlist = new List<string>();
            if (Globals.NsToIDXTable.ContainsKey(ns))
            {
             
                IEnumerator<string> ie = Globals.NsToIDXTable[ns].Keys.GetEnumerator();
                while(ie.MoveNext())
                {
                    retlist.Add(ie.Current);
                }
            }
            return retlist;
        }
        
        public List<object> GetResultsFromIdx(string ns,string idx,int dateoffset, List<object> paras,out ReturnType rt)
        {
            ns = ns.ToUpper();
            idx = idx.ToUpper();
            // TotalDay is refreshed for Globals.StockId before every evaluation through the
            // interface stored by SetDataInterface, so that call must come first.
            Globals.TotalDay = Globals.ifscript.GetTotalday(Globals.StockId);
            Traverse trav = new Traverse();
            trav.cleanAllList();
                if (Globals.NsToIDXTable.ContainsKey(ns) && Globals.NsToIDXTable[ns].ContainsKey(idx))
                {
                    // Only a List<object> result is returned. Any other result, or a missing
                    // namespace or index, falls through to UnknownK and null.
                    object retobj = trav.GetIdxResult(ns, idx, dateoffset, paras, ReturnMode.Line);
                    if (retobj is List<object>)
                    {
                        List<object> ret = retobj as List<object>;
                        checkReturnType(out rt,ret);
                        return ret;
                    }
                }
            rt = ReturnType.UnknownK;
            return null;
        }

        /// <summary>
        /// Classifies the list. All bools give BoolK, all strings give StringK and all doubles give
        /// NumberK, while a second kind switches the result to MixTypeK and stops the scan. Other
        /// elements, including null, are skipped, so an empty list stays UnknownK. For example,
        /// [1.0, true] gives MixTypeK.
        /// </summary>
        private void checkReturnType(out ReturnType rt, List<object> list)
        {

            rt = ReturnType.UnknownK;
            for (int i = 0; i < list.Count; i++)
            {
                object obj = list[i];
                if (obj is bool)
                {
                    if (rt == ReturnType.UnknownK)
                     rt=ReturnType.BoolK;
            else if(rt!=ReturnType.BoolK)
            {
              rt=ReturnType.MixTypeK;  
              return;
            }
                }
                else if (obj is string)
                {
                    if (rt == ReturnType.UnknownK)
                    rt=ReturnType.StringK;
                    else if(rt!=ReturnType.StringK)
                    {
                  rt=ReturnType.MixTypeK;    
                  return;
                }
            }
                else if (obj is double)
                {
                     if (rt == ReturnType.UnknownK)
                        rt=ReturnType.NumberK; 
                        else if(rt!=ReturnType.NumberK)
                        {
                            rt=ReturnType.MixTypeK;
                            return; 
                        }
            }
        }
        }
       

        public int GetParaNum(string ns, string idx)
        {
            ns = ns.ToUpper();
            idx = idx.ToUpper();
            if (Globals.NsToIDXTable.ContainsKey(ns) && Globals.NsToIDXTable[ns].ContainsKey(idx))
            {
                return Globals.NsToIDXTable[ns][idx].ParaList.Count;
            }
            return -1;

        }

        public object GetResultFromIdx_Single(string ns, string idx, int dateoffset, List<object> paras, out ReturnType rt)
        {
            ns = ns.ToUpper();
            idx = idx.ToUpper();
            List<object> res = GetResultsFromIdx(ns, idx, dateoffset, paras, out rt);

            if (res != null && res.Count != 0)
            {
                // The type reported by the series call is replaced by the last element's own kind,
                // so a MixTypeK series ending in a string reports StringK.
                object obj = res[res.Count - 1];
                if (obj is string)
                {
                    rt = ReturnType.StringK;
                    return (string)obj;
                }
                if (obj is double)
                {
                    rt = ReturnType.NumberK;
                    return (double)obj;
                }
                if (obj is bool)
                {
                    rt = ReturnType.BoolK;
                    return (bool)obj;
                }
            }
            // A null or empty series, or a last element that is not a string, double or bool,
            // gives null with UnknownK.
            rt = ReturnType.UnknownK;
            return null;
        }


        public bool FindNamespace(string ns)
        {
            if (Globals.NsToIDXTable.ContainsKey(ns))
                return true;
            else
                return false;
        }

        public bool FindIdxInNamespace(string ns,string idx)
        {
            if (Globals.NsToIDXTable.ContainsKey(ns) && Globals.NsToIDXTable[ns].ContainsKey(idx))
                return true;
            else
                return false;
        }

        public string GetTips(string ns, string idx)
        {
            return "";
        }

        public void SetDataInterface(BRITEZA.XTrend.FS.DataInterface.IFinanceScript ifs)
        {
            Globals.ifscript = ifs;
        }

        public List<string> InitIdxFiles()
        {
            // isOk records parse errors only, and checkTrees runs only while it is still true.
            // hasinit is cleared by every kind of failure.
            bool isOk = true;
            string path = @"system/idx";
            Encrypt enc = new Encrypt();
            List<string> ret = new List<string>();
            Globals.CurrentFileContent = null;
            hasinit = true;


            if (Directory.Exists(path))
            {
                DirectoryInfo dir = new DirectoryInfo(path);
                FileInfo [] files = dir.GetFiles("*.fs");
                for (int i = 0; i < files.Length; i++)
                {

                    Globals.CurrentFileName = files[i].FullName;
                    FileStream filestream = new FileStream(files[i].FullName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    try
                    {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new IdxFileBinder();


                    // IdxFileBinder makes a stream that names any other type throw into the catch
                    // below. A non-IndexFileInfo object becomes null through the as-cast, and
                    // reading its content throws into the same catch.
                    IndexFileInfo idxfile = bf.Deserialize(filestream) as IndexFileInfo;

                    filestream.Close();


                    TextReader tr;
                        tr = new StringReader(idxfile.content);
                    if (tr == null)
                    {
                        ret.Add(Globals.CurrentFileName+": 脚本文件不合法");
                        hasinit = false;
                        return ret;
                    }

                    // A file with parse errors adds a message with its name and clears isOk and
                    // hasinit, yet it is still added to CustomIndexList.
                    IParser parser = ParserFactory.CreateParser(SupportedLanguage.FS, tr, false);
                    parser.Parse();
                    if (parser.Errors.count != 0)
                    {
                        isOk = false;

                        hasinit = false;
                        ret.Add(Globals.CurrentFileName+": "+parser.Errors.ToString());
                    }
                    Globals.CustomIndexList.Add(idxfile);
                    }
                    catch (Exception)
                    {
                        // A failure in one file's step adds no message, and the loop goes on with
                        // the next file.
                        hasinit = false;
                        filestream.Close();
                    }
                }
            }

            try
            {
                // Any exception here, including one from a null factory, returns at once with the
                // messages so far plus this one, and checkTrees does not run.
                Globals.SystemIndexList = idb.GetSchemaNodeAnalyse().GetIndexCalcResult();

                for (int i = 0; i < Globals.SystemIndexList.Count; i++)
                {
                    IndexFileInfo idxFile = Globals.SystemIndexList[i];
                    string cont = idxFile.content;
                     StringReader tr = new StringReader(cont);
                    IParser parser = ParserFactory.CreateParser(SupportedLanguage.FS, tr, false);
                    parser.Parse();

                    if (parser.Errors.count != 0)
                    {
                        isOk = false;
                        hasinit = false;
                        ret.Add(Globals.CurrentFileName + ": " + parser.Errors.ToString());
                    }
                }

            }
            catch (Exception e)
            {
                hasinit = false;
                ret.Add("获取系统指标库失败--" + e.StackTrace + "+" + e.Source + "+" + e.Message);
                return ret;
            }

            Traverse trav = new Traverse();
            if (isOk)
            {
                trav.checkTrees();
                if (trav.Errors.count != 0)
                {
                    hasinit = false;
                    ret.Add(Globals.CurrentFileName+": "+trav.Errors.ToString());
                }
            }
            // An empty list means no message was recorded, yet HasInit can still be false after a
            // custom file failed in the silent catch.
            return ret;
        }

        public bool HasInit
        {
            get
            {
                return hasinit;
            }
        }

        public void Clear()
        {
            // Resets the shared tables and counters, so every instance sees an empty library until
            // InitIdxFiles runs again. The factory and Globals.ifscript are kept.
            hasinit = false;
            Globals.SystemIndexList.Clear();
            Globals.CustomIndexList.Clear();
            Globals.SymTable.Clear();
            Globals.NsToIDXTable.Clear();
            Globals.TotalDay = 0;
            Globals.level = 0;
            Globals.CurrentFileContent = null;
            Globals.CurrentDateOffset = 0;
            Globals.CurrentFileName = "";
            Globals.StockId = "";
        }

        /// <summary>
        /// Adds one file to the loaded library. A deserialization, parse or checkTrees failure
        /// returns null with hasinit false, and otherwise the IndexFileInfo is returned. The stream
        /// is closed on every path.
        /// </summary>
        public IndexFileInfo ImportIDXFile(FileStream fileStream,string path)
        {
            bool isOk = true;
            hasinit = true;
                    IndexFileInfo idxfile;
                    try
                    {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new IdxFileBinder();
                    idxfile = bf.Deserialize(fileStream) as IndexFileInfo;

                    fileStream.Close();


                    TextReader tr;
                     tr = new StringReader(idxfile.content);
                    if (tr == null)
                    {
                        hasinit = false;
                        return null;
                    }
                    Globals.CurrentFileName = path;
                    IParser parser = ParserFactory.CreateParser(SupportedLanguage.FS, tr, false);
                    parser.Parse();
                    if (parser.Errors.count != 0)
                    {
                        isOk = false;
                        hasinit = false;
                        return null;
                    }
                    // The file joins CustomIndexList before checkTrees runs, so it stays in the
                    // list even when checkTrees then rejects it.
                    Globals.CustomIndexList.Add(idxfile);
                    }
                    catch (Exception)
                    {
                        hasinit = false;
                        fileStream.Close();
                        return null;
                    }

            Traverse trav = new Traverse();
            if (isOk)
            {
                trav.checkTrees();
                if (trav.Errors.count != 0)
                {
                    hasinit = false;
                    return null;
                }
            }
            return idxfile;
        }
        #endregion

        #region getter/setter
        public IDBYFactory RENRILINFactory
        {
            get { return idb; }
            set { idb = value; }
        }
        #endregion

        /// <summary>
        /// 指标文件只含 IndexFileInfo 和它的两个列表，其他类型不载入
        /// </summary>
        sealed class IdxFileBinder : SerializationBinder
        {
            /// <summary>
            /// Matches on the full type name only and ignores assemblyName. Any other name throws
            /// SerializationException, which makes Deserialize fail.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in new Type[] { typeof(IndexFileInfo), typeof(List<string>), typeof(List<double>) })
                    if (type.FullName == typeName) return type;
                throw new SerializationException(typeName);
            }
        }
    }
}
