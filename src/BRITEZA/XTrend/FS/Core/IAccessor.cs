/*
 * Contract for loading indicator files and querying them: which namespaces and indicators exist,
 * parameter counts and tips, and evaluating an indicator with parameters and a date offset.
 * Results come back either as a series or as a single value, and the result type is reported
 * through an out parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.FS.DataInterface;

namespace BRITEZA.XTrend.FS.Core
{
	public interface IAccessor
	{
		bool HasInit { get; }

		IDBYFactory RENRILINFactory { get; set; }
		void SetDataInterface(IFinanceScript ifs);

		List<string> InitIdxFiles();

		List<string> GetAllNamespaces();

		List<string> GetIdxFromNamespace(string ns);

		int GetParaNum(string ns, string idx);

		List<object> GetResultsFromIdx(string ns, string idx, int dateoffset, List<object> paras, out ReturnType rt);

		object GetResultFromIdx_Single(string ns, string idx, int dateoffset, List<object> paras, out ReturnType rt);

		bool FindNamespace(String ns);

		bool FindIdxInNamespace(String ns, String idx);

		string GetTips(string ns, string idx);

		IndexFileInfo ImportIDXFile(FileStream fileStream, string path);

		void Clear();
	}
}
