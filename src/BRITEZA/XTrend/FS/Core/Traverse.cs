/*
 * Evaluates indicators written in the scripting language and checks their syntax trees before
 * evaluation. GetIdxResult looks up an indicator in Globals.NsToIDXTable and gives every variable
 * slot Globals.TotalDay values, taking parameters from the caller or from defaults. It then runs
 * each top-level statement through an AstVisitor and stores the result variables in the shared
 * Globals.valList cache, keyed by namespace, name, parameters and date offset. Evaluation works
 * through globals such as CurrentFileContent and CurrentDateOffset, so these are pushed onto a
 * stack before a run and popped after it. checkTrees reports misplaced break or continue,
 * undeclared assignment targets, unresolved or ambiguous indicator references and wrong argument
 * counts, while GetComplexity and IsCircleInvoke follow the same trees across indicator
 * references.
 */
using System;
using System.Text;
using System.Collections.Generic;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.XTrend.FS.Core
{
	public class Traverse
	{
		/// <summary>
		/// Collects messages from checkTree and from exceptions caught in GetIdxResult; the Errors
		/// property exposes it.
		/// </summary>
		private Errors errors = new Errors();
		/// <summary>
		/// Saved global evaluation contexts: saveScene pushes one and recoverScene pops one.
		/// </summary>
		private Stack<Scene> stack = new Stack<Scene>();
		/// <summary>
		/// File contents of the callers on the current IsCircleInvoke path; finding a referenced
		/// indicator in here means the chain leads back to a caller.
		/// </summary>
		private List<FileContent> list = new List<FileContent>();
		/// <summary>
		/// 生成查询序列
		/// </summary>
		private string GetParaString(List<object> paras)
		{
			// Each parameter's ToString is followed by a newline, so parameters 5 and 10 give 5,
			// newline, 10, newline, and an empty list adds nothing.
			StringBuilder seed = new StringBuilder();
			for (int i = 0; i < paras.Count; ++i)
			{
				seed.Append(paras[i].ToString());
				seed.Append("\n");
			}
			return seed.ToString();
		}

		/// <summary>
		/// 指标计算
		/// </summary>
		public object GetIdxResult(string ns, string idx, int dateoffset, List<object> paracustomList, ReturnMode mode)
		{
			// Records whether saveScene ran, so the catch block pops the stack only for a context
			// this call pushed.
			bool sceneSaved = false;
			try
			{
				// Cache key, "ns_idx" then the parameters and the date offset; results are stored under
				// ns plus the variable name and the same suffix, so this hits only when the result
				// variable shares the indicator's name and was computed with the same parameters.
				string paraSeed = "\n" + (paracustomList == null ? "" : GetParaString(paracustomList)) + dateoffset;
				// Example: namespace A, indicator B, parameters 5 and 10 and offset 2 give A_B
				// followed by newline, 5, newline, 10, newline, 2.
				string seed = ns + "_" + idx + paraSeed;

				//声明内存
				foreach (var i in Globals.NsToIDXTable[ns][idx].Idxes)
				{
					// Parameter slots are skipped because they are appended below once the values
					// to use are known; every other slot is reset to TotalDay zeros.
					if (i.Value.IdxType != DeclareKind.ParaK)
					{
						List<object> tempList = i.Value.TempValList;
						if (tempList == null) tempList = new List<object>();
						// Values left by an earlier call that returned from the cache are dropped, so
						// each slot holds exactly TotalDay entries.
						tempList.Clear();
						double obj = 0;
						for (int j = 0; j < Globals.TotalDay; j++)
						{
							tempList.Add(obj);
						}
					}
				}

				// A cached series is returned as a typed array chosen by its first element,
				// whatever the mode; an empty cached list makes t[0] throw, which the catch turns
				// into 0, and a first element of any other type falls through to a fresh
				// computation.
				if (Globals.valList.ContainsKey(seed))
				{
					if (Globals.valList[seed] != null)
					{
						List<object> t = Globals.valList[seed];
						if (t[0] is double)
						{
							double[] td = new double[t.Count];
							for (int i = 0; i < t.Count; ++i)
							{
								td[i] = (double)t[i];
							}
							return td;
						}
						else if (t[0] is bool)
						{
							bool[] tb = new bool[t.Count];
							for (int i = 0; i < t.Count; ++i)
							{
								tb[i] = (bool)t[i];
							}
							return tb;
						}
						else if (t[0] is string)
						{
							string[] ts = new string[t.Count];
							for (int i = 0; i < t.Count; ++i)
							{
								ts[i] = (string)t[i];
							}
							return ts;
						}
					}
				}

				INode curNode = Globals.NsToIDXTable[ns][idx].Node;
				//保存场景
				saveScene();
				sceneSaved = true;
				// The visitor reads these globals, so they are set after saveScene and before any
				// statement runs.
				Globals.CurrentFileContent = Globals.NsToIDXTable[ns][idx];
				Globals.CurrentDateOffset = dateoffset;

				// Caller values are matched to parameters by position through ParaList and
				// repeated TotalDay times; ints and floats are widened to double, so an int 14
				// with TotalDay 3 gives 14.0, 14.0, 14.0, and values of any other type add nothing
				// to that slot.
				if (paracustomList != null && paracustomList.Count != 0)
				{
					//存储参数
					for (int i = 0; i < paracustomList.Count; ++i)
					{
						//参数化
						if (paracustomList[i] is double)
						{
							List<object> tvalList = Globals.CurrentFileContent.Idxes[Globals.CurrentFileContent.ParaList[i]].TempValList;
							for (int j = 0; j < Globals.TotalDay; ++j)
								tvalList.Add((double)paracustomList[i]);
						}
						else if (paracustomList[i] is int)
						{
							List<object> tvalList = Globals.CurrentFileContent.Idxes[Globals.CurrentFileContent.ParaList[i]].TempValList;
							for (int j = 0; j < Globals.TotalDay; ++j)
							{
								int t = (int)paracustomList[i];
								double d = t;
								tvalList.Add(d);
							}
						}
						else if (paracustomList[i] is float)
						{
							List<object> tvalList = Globals.CurrentFileContent.Idxes[Globals.CurrentFileContent.ParaList[i]].TempValList;
							for (int j = 0; j < Globals.TotalDay; ++j)
							{
								float t = (float)paracustomList[i];
								double d = t;
								tvalList.Add(d);
							}
						}
						else if (paracustomList[i] is string)
						{
							List<object> tvalList = Globals.CurrentFileContent.Idxes[Globals.CurrentFileContent.ParaList[i]].TempValList;
							for (int j = 0; j < Globals.TotalDay; ++j)
								tvalList.Add((string)paracustomList[i]);
						}
						else if (paracustomList[i] is bool)
						{
							List<object> tvalList = Globals.CurrentFileContent.Idxes[Globals.CurrentFileContent.ParaList[i]].TempValList;
							for (int j = 0; j < Globals.TotalDay; ++j)
								tvalList.Add((bool)paracustomList[i]);
						}
					}
				}
				else
				{
					//找到索引 
					IndexFileInfo fileInfo = null;
					// System indicators are searched before custom ones, so a name present in both
					// takes its defaults from the system entry.
					for (int i = 0; i < Globals.SystemIndexList.Count; ++i)
					{
						if (Globals.SystemIndexList[i].ns == ns && Globals.SystemIndexList[i].indexs.Contains(idx))
						{
							fileInfo = Globals.SystemIndexList[i];
							break;
						}
					}
					if (fileInfo == null)
					{
						for (int i = 0; i < Globals.CustomIndexList.Count; ++i)
						{
							if (Globals.CustomIndexList[i].ns == ns && Globals.CustomIndexList[i].indexs.Contains(idx))
							{
								fileInfo = Globals.CustomIndexList[i];
								break;
							}
						}
					}
					if (fileInfo == null)
					{
						// An indicator that is in neither list returns null, with the caller's
						// context restored.
						recoverScene();
						return null;
					}
					//给参数赋默认值
					List<double> defaultValues = fileInfo.parasDef;
					// Defaults are matched to parameters by position: with defaults 12 and 26, the
					// first two parameters get TotalDay copies of 12.0 and 26.0.
					if (defaultValues.Count != 0)
					{
						for (int i = 0; i < defaultValues.Count; ++i)
						{
							List<object> tvalList = Globals.CurrentFileContent.Idxes[Globals.CurrentFileContent.ParaList[i]].TempValList;
							for (int j = 0; j < Globals.TotalDay; ++j)
							{
								tvalList.Add(defaultValues[i]);
							}
						}
					}
					else
					{
						//把只在子指标中使用的参数初始化为0（目前没有考虑多重嵌套）
						if (Globals.CurrentFileContent.ParaList.Count != 0)
						{
							// Without declared defaults, every parameter gets zeros, so the
							// indicator can still run when it is called without arguments.
							double defaultValue = 0;
							for (int i = 0; i < Globals.CurrentFileContent.ParaList.Count; ++i)
							{
								List<object> tvalList = Globals.CurrentFileContent.Idxes[Globals.CurrentFileContent.ParaList[i]].TempValList;
								for (int j = 0; j < Globals.TotalDay; ++j)
								{
									tvalList.Add(defaultValue);
								}
							}
						}
					}
				}
				AstVisitor visitor = new AstVisitor();
				// Statements run in order along the Sibling chain, which ends at null or at
				// Statement.Null.
				for (; curNode != null && curNode != Statement.Null; curNode = curNode.Sibling)
				{
					curNode.AcceptVisitor(visitor, null);
				}

				//释放指标内部存储的所有变量
				foreach (var i in Globals.NsToIDXTable[ns][idx].Idxes)
				{
					// Only result variables are copied into the global cache, keyed "ns_" plus the
					// variable name plus the parameters and date offset; Dictionary.Add throws if that
					// key already exists, so cleanAllList must run between recomputations.
					if (i.Value.IdxType == DeclareKind.ResK)
					{
						List<object> tempList = new List<object>();
						for (int j = 0; j < i.Value.TempValList.Count; ++j)
						{
							tempList.Add(i.Value.TempValList[j]);
						}
						Globals.valList.Add(ns + "_" + i.Key + paraSeed, tempList);
					}
					// Every slot, parameters included, is emptied, so the next call appends
					// parameter values to empty lists.
					i.Value.TempValList.Clear();
				}

				//恢复场景
				recoverScene();
				// Cleared so the catch block does not pop a second scene if reading the result
				// below throws.
				sceneSaved = false;

				// Point returns the element dateoffset places from the end: with 100 values and
				// offset 2, the index is 97. If no result variable carries the indicator's name,
				// the seed key is missing, the lookup throws, and the catch returns 0.
				if (mode == ReturnMode.Point)
					return Globals.valList[seed][Globals.valList[seed].Count - dateoffset - 1];
				else if (mode == ReturnMode.Line)
				{
					// Line returns the list object held in the cache itself, so changes the caller
					// makes to it also change the cached series.
					return Globals.valList[seed];
				}
				else if (mode == ReturnMode.Inside)
				{
					// Inside converts the series to a typed array by its first element, the same
					// way as a cache hit.
					List<object> tList = Globals.valList[seed];
					if (tList[0] is double)
					{
						double[] t = new double[tList.Count];
						for (int i = 0; i < tList.Count; ++i)
						{
							t[i] = (double)tList[i];
						}
						return t;
					}
					else if (tList[0] is bool)
					{
						bool[] t = new bool[tList.Count];
						for (int i = 0; i < tList.Count; ++i)
						{
							t[i] = (bool)tList[i];
						}
						return t;
					}
					else if (tList[0] is string)
					{
						string[] t = new string[tList.Count];
						for (int i = 0; i < tList.Count; ++i)
						{
							t[i] = (string)tList[i];
						}
						return t;
					}
					// Reached only when the first element is none of the three types: the cached
					// list is emptied and 0 is returned.
					tList.Clear();
					tList = null;
				}
				// Also the result for a mode outside the three handled cases.
				return 0;
			}
			catch (Exception e)
			{
				errors.Error(0, 0, e.Message);
				if (sceneSaved)
				{
					foreach (var i in Globals.NsToIDXTable[ns][idx].Idxes)
					{
						if (i.Value.TempValList != null)
							i.Value.TempValList.Clear();
					}
					recoverScene();
				}
				return 0;
			}
		}

		/// <summary>
		/// 清楚全局计算序列
		/// </summary>
		public void cleanAllList()
		{
			// After this, every GetIdxResult call recomputes instead of returning a cached array.
			Globals.valList.Clear();
		}

		/// <summary>
		/// 保存opcode收到的指标名/偏移/场景名
		/// </summary>
		private void saveScene()
		{
			// Captures the three globals that GetIdxResult overwrites, so a call made while
			// another is running gives back the outer context in last-in, first-out order.
			Scene tmp = new Scene();
			tmp.FileContent = Globals.CurrentFileContent;
			tmp.FileName = Globals.CurrentFileName;
			tmp.TimeOffset = Globals.CurrentDateOffset;
			stack.Push(tmp);
		}

		/// <summary>
		/// 还原场景
		/// </summary>
		private void recoverScene()
		{
			// An empty stack leaves the globals unchanged.
			if (stack.Count == 0) return;
			Scene tmp = stack.Pop();
			Globals.CurrentDateOffset = tmp.TimeOffset;
			Globals.CurrentFileContent = tmp.FileContent;
			Globals.CurrentFileName = tmp.FileName;
		}

		/// <summary>
		/// 检查语音树
		/// </summary>
		public void checkTrees()
		{
			foreach (KeyValuePair<string, List<FileContent>> item in Globals.SymTable)
			{
				foreach (FileContent fct in item.Value)
				{
					// checkTree resolves names against Globals.CurrentFileContent, so it is set to
					// each file before that file is walked and reset to null at the end.
					Globals.CurrentFileContent = fct;
					INode curNode = fct.Node;
					while (curNode != null && curNode != Statement.Null)
					{
						// Top-level statements sit outside any loop, so checkBreak is true and any
						// break or continue here is reported.
						checkTree(curNode, true);
						curNode = curNode.Sibling;
					}
				}
			}
			Globals.CurrentFileContent = null;
		}

		private void checkTree(INode node, bool checkBreak)
		{
			// checkBreak is true when the node is outside every loop: loop bodies are walked with
			// false, if branches keep the value they received, and sub-expressions mostly get
			// false.
			if (node is WhileDoStatement)
			{
				WhileDoStatement wnode = (WhileDoStatement)node;
				checkTree(wnode.Condition, checkBreak);
				Statement ln = wnode.LoopStatement;
				while (ln != null && ln != Statement.Null)
				{
					checkTree(ln, false);
					ln = (Statement)ln.Sibling;
				}
			}
			else if (node is DoWhileStatement)
			{
				DoWhileStatement wnode = (DoWhileStatement)node;
				checkTree(wnode.Condition, checkBreak);
				Statement ln = wnode.LoopStatement;
				while (ln != null && ln != Statement.Null)
				{
					checkTree(ln, false);
					ln = (Statement)ln.Sibling;
				}
			}
			else if (node is IfElseStatement)
			{
				IfElseStatement wnode = (IfElseStatement)node;
				checkTree(wnode.Condition, checkBreak);
				Statement ln = wnode.TrueStatement;
				while (ln != null)
				{
					checkTree(ln, checkBreak);
					ln = (Statement)ln.Sibling;
				}
				ln = wnode.FalseStatement;
				while (ln != null && ln != Statement.Null)
				{
					checkTree(ln, checkBreak);
					ln = (Statement)ln.Sibling;
				}
			}
			else if (node is BreakStatement)
			{
				if (checkBreak)
				{
					BreakStatement wnode = (BreakStatement)node;
					errors.Error(wnode.token.line, wnode.token.col, "不正确的Break");
				}
			}
			else if (node is ContinueStatement)
			{
				if (checkBreak)
				{
					ContinueStatement wnode = (ContinueStatement)node;
					errors.Error(wnode.token.line, wnode.token.col, "不正确的Continue");
				}
			}
			else if (node is AssignStatement)
			{
				AssignStatement wnode = (AssignStatement)node;
				Token token = wnode.AssignToken;
				// The assignment target must be declared in the current file's Idxes table; the
				// right side is checked either way.
				if (!Globals.CurrentFileContent.Idxes.ContainsKey(token.val))
					errors.Error(token.line, token.col, "左值并未声明！");
				checkTree(wnode.AssignExpression, false);

			}
			else if (node is OpExpression)
			{
				OpExpression wnode = (OpExpression)node;
				checkTree(wnode.Left, false);
				checkTree(wnode.Right, false);
			}
			else if (node is IDXExpression)
			{
				IDXExpression wnode = (IDXExpression)node;
				int count = 0;
				// An unqualified reference resolves to the current namespace first, otherwise
				// every namespace is searched and only a single match is accepted. Two matches
				// report an ambiguous reference, none reports a missing indicator, and both stop
				// the check of this node.
				if (wnode.NameSpace == null || wnode.NameSpace == "")
				{
					if (Globals.NsToIDXTable[Globals.CurrentFileContent.NameSpace].ContainsKey(wnode.IDX.val))
					{
						wnode.NameSpace = Globals.CurrentFileContent.NameSpace;
					}
					else
					{
						foreach (KeyValuePair<String, SortedDictionary<String, FileContent>> item in Globals.NsToIDXTable)
						{
							if (item.Value.ContainsKey(wnode.IDX.val))
							{
								wnode.NameSpace = item.Key;
								count++;
							}
						}
						if (count > 1)
						{
							errors.Error(wnode.IDX.line, wnode.IDX.col, "不确定的idx!");
							return;
						}
						if (count == 0)
						{
							errors.Error(wnode.IDX.line, wnode.IDX.col, "调用的指标不存在!");
							return;
						}
					}
				}
				Expression paraList = wnode.ParamList;
				Expression dateoffset = wnode.TimeOffset;
				// A date offset on a reference to a variable of the same file sets NeedScan, which
				// GetComplexity counts as one unit.
				if (dateoffset != null && dateoffset != Expression.Null)
				{
					if (Globals.CurrentFileContent.Idxes.ContainsKey(wnode.IDX.val))
						Globals.CurrentFileContent.NeedScan = true;
					checkTree(dateoffset, false);
				}

				// Arguments are allowed only on references to other files, and their number must
				// equal the target's ParaList count, so a two-parameter indicator called with
				// three arguments is reported.
				if (paraList != null && paraList != Expression.Null)
				{
					if (Globals.CurrentFileContent.Idxes.ContainsKey(wnode.IDX.val))
						errors.Error(wnode.IDX.line, wnode.IDX.col, "同文件idx调用不可带参数!");
					count = 0;
					while (paraList != null && paraList != Expression.Null)
					{
						checkTree(paraList, false);
						paraList = (Expression)paraList.Sibling;
						count++;
					}
					if (!Globals.NsToIDXTable.ContainsKey(wnode.NameSpace) || !Globals.NsToIDXTable[wnode.NameSpace].ContainsKey(wnode.IDX.val))
						errors.Error(wnode.IDX.line, wnode.IDX.col, "调用的指标不存在!");
					else if (Globals.NsToIDXTable[wnode.NameSpace][wnode.IDX.val].ParaList.Count != count)
						errors.Error(wnode.IDX.line, wnode.IDX.col, "不正确的指标参数个数!");
				}
			}
			else if (node is FunExpression)
			{
				FunExpression wnode = (FunExpression)node;
				Expression paraList = wnode.ParamList;
				int count = 0;
				// The built-in function is looked up by name and its argument count compared with
				// the reflected method's parameter count, so a three-parameter method called with
				// two arguments is reported.
				System.Reflection.MethodInfo mi = Globals.FunctionList[wnode.FUN.val];
				System.Reflection.ParameterInfo[] pinfos = mi.GetParameters();
				while (paraList != null && paraList != Expression.Null)
				{
					checkTree(paraList, false);
					paraList = (Expression)paraList.Sibling;
					count++;
				}
				if (count != pinfos.Length)
					errors.Error(wnode.FUN.line, wnode.FUN.col, "不正确的函数参数个数!");
			}
		}

		/// <summary>
		/// 获取指标复杂度
		/// </summary>
		/// <param name="ns">命名空间名</param>
		/// <param name="idx">指标名</param>
		public int GetComplexity(string ns, string idx)
		{
			// Complexity is the number of reached indicators whose NeedScan is set, counting each
			// reference separately: if A has NeedScan and references B twice, and B also has
			// NeedScan, the result is 1 + 1 + 1 = 3.
			int count = 0;
			try
			{
				INode curNode = Globals.NsToIDXTable[ns][idx].Node;
				// CheckComplexity uses CurrentFileContent to tell same-file variables from other
				// indicators, so it is switched to the target and restored afterwards; any
				// exception gives 0.
				FileContent fct = Globals.CurrentFileContent;
				Globals.CurrentFileContent = Globals.NsToIDXTable[ns][idx];
				if (Globals.NsToIDXTable[ns][idx].NeedScan)
					count++;
				for (INode node = curNode; node != null && node != Statement.Null; node = node.Sibling)
				{
					count += CheckComplexity(node);
				}
				Globals.CurrentFileContent = fct;
				return count;
			}
			catch
			{
				return 0;
			}
		}

		private int CheckComplexity(INode node)
		{
			// Adds nothing itself: it walks conditions, bodies, assignments, operands and function
			// arguments, and only references to other files add to the count, through
			// GetComplexity.
			int count = 0;
			if (node is IfElseStatement)
			{
				IfElseStatement wnode = (IfElseStatement)node;
				count += CheckComplexity(wnode.Condition);
				INode curNode = wnode.TrueStatement;
				for (; curNode != null && curNode != Statement.Null; curNode = curNode.Sibling)
				{
					count += CheckComplexity(curNode);
				}
				curNode = wnode.FalseStatement;
				for (; curNode != null && curNode != Statement.Null; curNode = curNode.Sibling)
				{
					count += CheckComplexity(curNode);
				}
			}
			else if (node is WhileDoStatement)
			{
				WhileDoStatement wnode = (WhileDoStatement)node;
				count += CheckComplexity(wnode.Condition);
				INode curNode = wnode.LoopStatement;
				for (; curNode != null && curNode != Statement.Null; curNode = curNode.Sibling)
				{
					count += CheckComplexity(curNode);
				}
			}
			else if (node is DoWhileStatement)
			{
				DoWhileStatement wnode = (DoWhileStatement)node;
				count += CheckComplexity(wnode.Condition);
				INode curNode = wnode.LoopStatement;
				for (; curNode != null && curNode != Statement.Null; curNode = curNode.Sibling)
				{
					count += CheckComplexity(curNode);
				}
			}
			else if (node is AssignStatement)
			{
				AssignStatement wnode = (AssignStatement)node;
				count += CheckComplexity(wnode.AssignExpression);
			}
			else if (node is IDXExpression)
			{
				IDXExpression wnode = (IDXExpression)node;
				string nameSpace = wnode.NameSpace;
				string idxName = wnode.IDX.val;
				// References to variables declared in the same file are skipped because they are
				// not separate indicators.
				if (!Globals.CurrentFileContent.Idxes.ContainsKey(idxName))
					count += GetComplexity(nameSpace, idxName);
			}
			else if (node is OpExpression)
			{
				OpExpression wnode = (OpExpression)node;
				count += CheckComplexity(wnode.Left) + CheckComplexity(wnode.Right);
			}
			else if (node is FunExpression)
			{
				FunExpression wnode = (FunExpression)node;
				INode paras = wnode.ParamList;
				for (; paras != null && paras != Expression.Null; paras = paras.Sibling)
				{
					count += CheckComplexity(paras);
				}
			}
			return count;
		}

		/// <summary>
		/// 判断是否存在递归调用
		/// </summary>
		/// <param name="ns">命名空间名</param>
		/// <param name="idx">指标名</param>
		public bool IsCircleInvoke(string ns, string idx)
		{
			try
			{
				bool isCircle = false;
				INode curNode = Globals.NsToIDXTable[ns][idx].Node;
				FileContent fct = Globals.CurrentFileContent;
				// The caller's content is added to the path before the target is scanned and
				// removed after; at the outermost call it may be null, which CheckCircleInvoke
				// skips.
				list.Add(fct);
				Globals.CurrentFileContent = Globals.NsToIDXTable[ns][idx];
				for (INode node = curNode; node != null && node != Statement.Null; node = node.Sibling)
				{
					isCircle |= CheckCircleInvoke(node);
				}
				Globals.CurrentFileContent = fct;
				list.Remove(fct);
				return isCircle;
			}
			catch
			{
				// Any failure, such as an unknown namespace or indicator, is treated as a circular
				// call.
				return true;
			}
		}
		private bool CheckCircleInvoke(INode node)
		{
			bool isCircle = false;
			if (node is IfElseStatement)
			{
				IfElseStatement wnode = (IfElseStatement)node;
				INode curNode = wnode.TrueStatement;
				for (; curNode != null && curNode != Statement.Null; curNode = curNode.Sibling)
				{
					isCircle |= CheckCircleInvoke(curNode);
				}
				curNode = wnode.FalseStatement;
				for (; curNode != null && curNode != Statement.Null; curNode = curNode.Sibling)
				{
					isCircle |= CheckCircleInvoke(curNode);
				}
			}
			else if (node is WhileDoStatement)
			{
				WhileDoStatement wnode = (WhileDoStatement)node;
				INode curNode = wnode.LoopStatement;
				for (; curNode != null && curNode != Statement.Null; curNode = curNode.Sibling)
				{
					isCircle |= CheckCircleInvoke(curNode);
				}
			}
			else if (node is DoWhileStatement)
			{
				DoWhileStatement wnode = (DoWhileStatement)node;
				INode curNode = wnode.LoopStatement;
				for (; curNode != null && curNode != Statement.Null; curNode = curNode.Sibling)
				{
					isCircle |= CheckCircleInvoke(curNode);
				}
			}
			else if (node is AssignStatement)
			{
				AssignStatement wnode = (AssignStatement)node;
				isCircle |= CheckCircleInvoke(wnode.AssignExpression);
			}
			else if (node is IDXExpression)
			{
				IDXExpression wnode = (IDXExpression)node;
				string nameSpace = wnode.NameSpace;
				string idxName = wnode.IDX.val;
				if (!Globals.CurrentFileContent.Idxes.ContainsKey(idxName))
				{
					// A reference whose namespace matches a file on the path, and whose name is
					// declared there, leads back to a caller: for A calling B calling A, the scan
					// of B finds A on the path and returns true.
					for (int i = 0; i < list.Count; ++i)
					{
						if (list[i] != null && list[i].NameSpace == nameSpace && list[i].Idxes.ContainsKey(idxName))
						{
							return true;
						}
					}
					isCircle |= IsCircleInvoke(nameSpace, idxName);
				}
			}
			else if (node is OpExpression)
			{
				OpExpression wnode = (OpExpression)node;
				// The || skips the right operand once the left one reports a cycle; the result is
				// the same.
				isCircle |= CheckCircleInvoke(wnode.Left) || CheckCircleInvoke(wnode.Right);
			}
			else if (node is FunExpression)
			{
				FunExpression wnode = (FunExpression)node;
				INode paras = wnode.ParamList;
				for (; paras != null && paras != Expression.Null; paras = paras.Sibling)
				{
					isCircle |= CheckCircleInvoke(paras);
				}
			}
			return isCircle;
		}

		/// <summary>
		/// The same collection for the whole life of this instance, filled by checkTree and by
		/// failed evaluations.
		/// </summary>
		public Errors Errors
		{
			get { return errors; }
		}
	}
}
