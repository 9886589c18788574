/*
 * Holds what is kept for one script file: its name, the root node of its syntax tree, its
 * namespace, a list of parameter names, index definitions keyed by name, and a flag for whether
 * the file still needs scanning. IdxParam entries can refer back to a FileContent through their
 * own property.
 */
using System;
using System.Collections.Generic;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.XTrend.FS.Core
{
    //存放单个脚本文件的指标信息
    /// <summary>
    /// 脚本文件内容类
    /// </summary>
    public class FileContent
    {
        private string filename;

        private INode node;

        private string ns;

        private List<string> paraList;

        /// <summary>
        /// Keys use the default string comparer, so lookups are case-sensitive and adding a
        /// duplicate name with Add throws.
        /// </summary>
        private Dictionary<String, IdxParam> idxes;

        private bool needScan;

        /// <summary>
        /// 构造函数，初始化指标参数列表与指标列表
        /// </summary>
        public FileContent()
        {
            // Both collections start empty rather than null, so callers can add to them right
            // after construction.
            paraList = new List<string>();
            idxes = new Dictionary<String, IdxParam>();
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }

        /// <summary>
        /// 语法树根节点
        /// </summary>
        public INode Node
        {
            get { return node; }
            set { node = value; }
        }

        /// <summary>
        /// 命名空间
        /// </summary>
        public string NameSpace
        {
            get { return ns; }
            set { ns = value; }
        }


        /// <summary>
        /// 指标列表
        /// </summary>
        public Dictionary<String, IdxParam> Idxes
        {
            get { return idxes; }
            set { idxes = value; }
        }

        /// <summary>
        /// 参数名列表
        /// </summary>
        public List<String> ParaList
        {
            // With no setter the list instance stays fixed, but callers change its contents
            // through the returned reference.
            get { return paraList; }
        }

        /// <summary>
        /// 判断此文件是否需要扫描业务指标
        /// 如果脚本中已经定义了RES指标，并且如果此脚本是第一次被执行
        /// 则为true,需要扫描，否则为false
        /// </summary>
        public bool NeedScan
        {
            get { return needScan; }
            set { needScan = value; }
        }
    }
}
