/*
 * Console debugging helpers over the global symbol table and syntax trees. PrintTable lists each
 * table key, each file's name and namespace, and every variable's name, kind and return type.
 * PrintTree prints each file's top-level statements along the Sibling chain, and spaces builds
 * indentation from Globals.level.
 */
using System;
using System.Collections.Generic;

namespace BRITEZA.XTrend.FS.Core
{
	/// <summary>
	/// 一些常用工具
	/// </summary>
	public class Util
	{
		/// <summary>
		/// 打印symTable
		/// </summary>
		public void PrintTable()
		{
			Console.WriteLine("----- Print SymTable! -----");
			foreach (KeyValuePair<string, List<FileContent>> item in Globals.SymTable)
			{
				Console.WriteLine(item.Key);
				foreach (FileContent temp in item.Value)
				{
					Console.WriteLine("  " + temp.FileName);
					Console.WriteLine("  " + temp.NameSpace);
					foreach (KeyValuePair<string, IdxParam> item2 in temp.Idxes)
					{
						Console.WriteLine("----------------------");
						Console.WriteLine("    " + item2.Key);
						Console.WriteLine("    " + item2.Value.IdxType);
						Console.WriteLine("    " + item2.Value.ReturnType);
					}
				}
			}
			Console.WriteLine("----- End! -----");
		}

		/// <summary>
		///  打印AST树
		/// </summary>
		public void PrintTree()
		{
			Console.WriteLine("----- Print Tree! -----");
			foreach (KeyValuePair<string, List<FileContent>> item in Globals.SymTable)
			{
				foreach (FileContent temp in item.Value)
				{
					for (INode node = temp.Node; node != null; node = node.Sibling)
					{
						Console.WriteLine(node.ToString());
					}
				}
			}
			Console.WriteLine("----- End! -----");
		}

		public string spaces()
		{
			string sp = "";
			// Two spaces per level: level 3 gives six spaces, and level 0 or below gives none.
			for (int i = 0; i < Globals.level; i++)
				sp += "  ";
			return sp;
		}
	}
}
