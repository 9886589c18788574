/*
 * Keeps application settings in an XML file beside the executable and offers small shared helpers.
 * Config lazily loads one XmlDocument. GetNode finds or creates a child element, saving the file
 * whenever it creates one. DataConfig reads and writes element text under Root/DataManage through
 * GetNode, so changed values reach disk only when Save is called. TemplateConfig maps names to
 * .xsl files in an XSLTs folder. Utility covers URL encoding, RSS reading and running work on a
 * new thread with results sent back to the UI; GuideCustom holds indicator guides, and FNs is a
 * stack without duplicates.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Common
{
	/// <summary>
	/// Settings kept in BRITEZA.config next to the executable, with one shared XmlDocument loaded
	/// lazily.
	/// </summary>
	public class Config
	{
		static XmlDocument xml = null;

		static string FilePath
		{
			get
			{
				// The first read creates an empty file holding only the BRITEZA root, so the Load
				// below always has a file to read.
				string path = Path.Combine(Application.StartupPath, "BRITEZA.config");
				if (!File.Exists(path))
				{
					XmlDocument x = new XmlDocument();
					x.AppendChild(x.CreateNode(XmlNodeType.Element, "BRITEZA", null));
					x.Save(path);
				}
				return path;
			}
		}

		protected static XmlDocument XML
		{
			get
			{
				// Loaded once; every later read returns the same instance, so edits made through
				// any subclass accumulate here until Save writes them.
				if (xml == null)
				{
					xml = new XmlDocument();
					xml.Load(FilePath);
				}
				return xml;
			}
		}

		protected static XmlNode Root
		{
			get { return GetNode(XML, "BRITEZA"); }
		}

		public static void Save()
		{
			XML.Save(FilePath);
		}

		protected static XmlNode GetNode(XmlNode parent, string name)
		{
			// SelectSingleNode treats name as an XPath relative to parent, so a plain name matches
			// the first child element with that name.
			XmlNode re = parent.SelectSingleNode(name);
			if (re == null)
			{
				// A missing element is created empty, appended and the whole document saved at
				// once, so merely reading a setting that was never set leaves an empty element in
				// the file.
				re = XML.CreateNode(XmlNodeType.Element, name, null);
				parent.AppendChild(re);
				XML.Save(FilePath);
			}
			return re;
		}
		public static void Remove(string name)
		{
			// Only direct children of the root are found, and the removal stays in memory until
			// Save.
			XmlNode nd = Root.SelectSingleNode(name);
			if (null != nd)
			{
				Root.RemoveChild(nd);
			}
		}
	}

	public sealed class TemplateConfig : Config
	{
		public static IList<string> GetXSLTs()
		{
			string xp = Path.Combine(Application.StartupPath, "XSLTs");
			// Created when missing so GetFiles below does not throw on a first run.
			if (!Directory.Exists(xp))
			{
				Directory.CreateDirectory(xp);
			}
			// Every file counts, whatever its extension; e.g. XSLTs\report.xsl gives report, which
			// GetXSLTUrl turns back into the same path by assuming .xsl.
			return Array.ConvertAll<string, string>(Directory.GetFiles(xp), delegate(string path)
			{
				return Path.GetFileNameWithoutExtension(path);
			});
		}

		public static string GetXSLTUrl(string xslt)
		{
			return Path.Combine(Application.StartupPath, @"XSLTs\" + xslt + ".xsl");
		}
	}

	public sealed class DataConfig : Config
	{
		static string usedToken = "";

		static XmlNode DataManage
		{
			get { return GetNode(Root, "DataManage"); }
		}

		public static bool AutoUpdateKLineData
		{
			// Stored as 1 or 0; any other text, including the empty element GetNode creates, reads
			// as false.
			get { return GetNode(DataManage, "AutoUpdateKLineData").InnerXml == "1"; }
			set { GetNode(DataManage, "AutoUpdateKLineData").InnerXml = value ? "1" : "0"; }
		}

		/// <summary>
		/// Each URL property keeps its value as the inner text of its own element under DataManage;
		/// a value never set reads as an empty string.
		/// </summary>
		public static string GroupURL
		{
			get { return GetNode(DataManage, "GroupURL").InnerXml; }
			set { GetNode(DataManage, "GroupURL").InnerXml = value; }
		}

		public static string NewsURL
		{
			get { return GetNode(DataManage, "NewsURL").InnerXml; }
			set { GetNode(DataManage, "NewsURL").InnerXml = value; }
		}

		public static string F10URL
		{
			get { return GetNode(DataManage, "F10URL").InnerXml; }
			set { GetNode(DataManage, "F10URL").InnerXml = value; }
		}

		public static string MinuteHistoryURL
		{
			get { return GetNode(DataManage, "MinuteHistoryURL").InnerXml; }
			set { GetNode(DataManage, "MinuteHistoryURL").InnerXml = value; }
		}

		public static string RTMinURL
		{
			get { return GetNode(DataManage, "RTMinURL").InnerXml; }
			set { GetNode(DataManage, "RTMinURL").InnerXml = value; }
		}

		public static string FloatShareURL
		{
			get { return GetNode(DataManage, "FloatShareURL").InnerXml; }
			set { GetNode(DataManage, "FloatShareURL").InnerXml = value; }
		}

		/// <summary>
		/// 私募揭密数据文件所在的目录网址
		/// </summary>
		public static string PrivatePlacementURL
		{
			get { return GetNode(DataManage, "PrivatePlacementURL").InnerXml; }
			set { GetNode(DataManage, "PrivatePlacementURL").InnerXml = value; }
		}

		public static string DJCWebURL
		{
			// The element name differs in case from the property name, and XML names are
			// case-sensitive, so DJCWEBURL is the element the file must hold.
			get { return GetNode(DataManage, "DJCWEBURL").InnerXml; }
			set { GetNode(DataManage, "DJCWEBURL").InnerXml = value; }
		}

		/// <summary>
		/// Held only in memory: it is never written to the file and starts empty each run.
		/// </summary>
		public static string UsedToken
		{
			get { return usedToken; }
			set { usedToken = value; }
		}

	}

	public static class Utility
	{
		/// <summary>
		/// 根据c#2.0中使用的UrlEncode和UrlDecode方法重写的转换函数，用于替代之前方法中有误的自定义转换函数
		/// </summary>
		public static string EscapeDataString(string str)
		{
			// Encoding.Default is the machine's ANSI code page on .NET Framework, so non-ASCII
			// text encodes to locale-dependent bytes, and UnescapeDataString must decode with the
			// same encoding.
			return System.Web.HttpUtility.UrlEncode(str, Encoding.Default);
		}

		public static string UnescapeDataString(string str)
		{
			return System.Web.HttpUtility.UrlDecode(str, Encoding.Default);
		}

		/// <summary>
		/// 获取新闻总汇里某一个Rss 栏目的总页数
		/// </summary>
		/// <param name="url">RSS栏目的URL</param>
		/// <returns>RSS栏目的总页数</returns>
		public static int GetRssPageCount(string url)
		{
			System.Xml.XmlTextReader x = new System.Xml.XmlTextReader(url);
			// With no resolver, DTDs and external entities in the feed are not fetched.
			x.XmlResolver = null;
			if (x.ReadState == System.Xml.ReadState.Error)
			{
				return 0;
			}
			try
			{
				while (x.Read())
				{
					// The first description element anywhere in the feed decides the result, even
					// one inside an item.
					if (x.NodeType == System.Xml.XmlNodeType.Element && x.Name.Equals("description"))
					{
						if (x.Read() && x.NodeType == System.Xml.XmlNodeType.Text)
						{
							int pgCount = 0;
							// Text that is not an integer leaves pgCount at 0; a description with
							// no text child, no description at all or a read error also gives 0.
							int.TryParse(x.Value, out pgCount);
							return pgCount;
						}
						else
						{
							return 0;
						}
					}
				}
				return 0;
			}
			catch (Exception)
			{
				return 0;
			}
			finally
			{
				x.Close();
			}
		}

		/// <summary>
		/// 获取新闻总汇里某一个Rss 栏目里第一条新闻的链接
		/// </summary>
		/// <param name="url">Rss栏目的url</param>
		/// <returns>某一个Rss 栏目里第一条新闻的链接</returns>
		public static string GetRssFirstItemLink(string url)
		{
			System.Xml.XmlTextReader x = new System.Xml.XmlTextReader(url);
			x.XmlResolver = null;
			if (x.ReadState == System.Xml.ReadState.Error)
			{
				return string.Empty;
			}
			try
			{
				while (x.Read())
				{
					if (x.NodeType == System.Xml.XmlNodeType.Element && x.Name.Equals("item"))
					{
						//在这里资讯老API的实现是对RSS没有错误验证，并且读取对象是直接的InnerText,这里只所以改写是要与新的中间层保持一致，
						//以验证的方式读取，读取遇到错误，则跳出
						while (x.Read())
						{
							// The inner loop does not stop at the end of the item, so if the first
							// item has no usable link, the next link element later in the feed is
							// returned instead.
							if (x.NodeType == System.Xml.XmlNodeType.Element && x.Name.Equals("link"))
							{
								// A link whose first child is not a text node, such as CDATA, is
								// passed over and the scan goes on.
								if (x.Read() && x.NodeType == System.Xml.XmlNodeType.Text)
								{
									return x.Value;
								}
							}
						}
					}
				}
				return string.Empty;
			}
			catch (Exception)
			{
				return string.Empty;
			}
			finally
			{
				x.Close();
			}
		}
		public static void ExecuteAsync(this Action beginAction, Action endAction, System.ComponentModel.ISynchronizeInvoke obj)
		{
			// The fallback shows obj's ToString and the exception message on two lines in a
			// message box, on obj's UI thread through Marshal.
			ExecuteAsync(beginAction, endAction, (ex) =>
			{
				System.Windows.Forms.MessageBox.Show(string.Format("{0}\n{1}", obj, ex.Message));
			}, obj);
		}


		/// <summary>
		/// Runs beginAction on a new thread, then endAction on the UI thread of obj; a throw in
		/// beginAction skips endAction and goes to exceptionAction on that thread instead.
		/// </summary>
		public static void ExecuteAsync(this Action beginAction, Action endAction, Action<Exception> exceptionAction, System.ComponentModel.ISynchronizeInvoke obj)
		{
			// Called on the UI thread, the results go back through its context: Mono's InvokeRequired
			// looks at the control alone, and is false while the control has no handle or one is
			// being made for it.
			System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current as WindowsFormsSynchronizationContext;
			System.Threading.ThreadStart ts = delegate
			{
				try
				{
					if (beginAction != null)
					{
						beginAction();
					}
				}
				catch (Exception ex)
				{
					if (exceptionAction != null)
					{
						Marshal(obj, context, delegate { exceptionAction(ex); });
					}
					return;
				}

				// A view closed while it loaded has nothing left to show the data in.
				if (endAction != null && !(obj is Control && ((Control)obj).IsDisposed))
				{
					Marshal(obj, context, endAction);
				}
			};
			// A new foreground thread per call, so a beginAction still running keeps the process
			// alive after the main window closes.
			new System.Threading.Thread(ts).Start();
		}

		/// <summary>
		/// Runs action through the UI context when there is one, else on the thread of obj or of its
		/// nearest parent with a handle.
		/// </summary>
		private static void Marshal(System.ComponentModel.ISynchronizeInvoke obj, System.Threading.SynchronizationContext context, Action action)
		{
			if (context != null)
			{
				// Send blocks the worker thread until action has finished on the UI thread.
				context.Send(delegate { action(); }, null);
				return;
			}
			Control control = obj as Control;
			// Climbs to the nearest ancestor with a handle, stopping at the top-level control even
			// when it has none.
			while (control != null && !control.IsHandleCreated && control.Parent != null)
			{
				control = control.Parent;
			}
			obj = control ?? obj;
			if (obj.InvokeRequired)
			{
				obj.Invoke(action, null);
			}
			else
			{
				// With no handle anywhere InvokeRequired can be false, and action then runs on the
				// calling worker thread.
				action();
			}
		}
	}

	public class GuideCustom
	{
		/// <summary>
		/// Each guide field is loaded from XML by its name when a GuideCustom is built.
		/// </summary>
		private BRITEZA.XTrend.Data.Guide kPriceGuide = new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.MA");
		/// <summary>
		/// 价格窗口指标
		/// </summary>
		public BRITEZA.XTrend.Data.Guide KPriceGuide
		{
			get
			{
				return kPriceGuide;
			}
			set
			{
				// Null is ignored; any other value replaces the guide and raises GuideChanged.
				if (value != null)
				{
					kPriceGuide = value;
					if (GuideChanged != null)
					{
						GuideChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		private BRITEZA.XTrend.Data.Guide kVolumnGuide = new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.MA2");

		/// <summary>
		/// 成交量窗口指标
		/// </summary>
		public BRITEZA.XTrend.Data.Guide KVolumnGuide
		{
			get
			{
				return kVolumnGuide;
			}
			set
			{
				if (value != null)
				{
					kVolumnGuide = value;
					if (GuideChanged != null)
					{
						GuideChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		private BRITEZA.XTrend.Data.Guide kNormalGuide = new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.MACD");
		/// <summary>
		/// 普通窗口指标
		/// </summary>
		public BRITEZA.XTrend.Data.Guide KNormalGuide
		{
			get
			{
				return kNormalGuide;
			}
			set
			{
				if (value != null)
				{
					kNormalGuide = value;
					if (GuideChanged != null)
					{
						GuideChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		private BRITEZA.XTrend.Data.Guide mNormalGuide = new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.ZLDJCM");
		/// <summary>
		/// 买入决策指标
		/// </summary>
		public BRITEZA.XTrend.Data.Guide MNormalGuide
		{
			get
			{
				return mNormalGuide;
			}
			set
			{
				// Unlike the other setters, replacing this guide raises no GuideChanged.
				if (value != null)
				{
					mNormalGuide = value;


				}
			}
		}

		private BRITEZA.XTrend.Data.Guide kSYLGuide = new xmlGuideLoad().LoadFromXML("BRITEZA.XTrend.Data.SYL");
		/// <summary>
		/// 信用量指标
		/// </summary>
		public BRITEZA.XTrend.Data.Guide KSYLGuide
		{
			get
			{
				return kSYLGuide;
			}
			set
			{
				if (value != null)
				{
					kSYLGuide = value;
					if (GuideChanged != null)
					{
						GuideChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		public event System.EventHandler GuideChanged;
	}
	/// <summary>
	/// Keeps items in push order with the newest last, holding each value at most once.
	/// </summary>
	public class FNs<T>
	{
		List<T> fns = new List<T>();
		public void Push(T fn)
		{
			// Removing an earlier equal item moves it to the top; e.g. [a, b, c] after Push(a) is
			// [b, c, a].
			int count = fns.FindLastIndex((T s) => { return s.Equals(fn); });
			if (count >= 0)
			{
				fns.RemoveAt(count);
			}
			fns.Add(fn);
		}

		public T Pop()
		{
			// An empty stack yields default(T) rather than throwing; Current does the same.
			if (fns.Count > 0)
			{
				int count = fns.Count - 1;
				T t = fns[count];
				fns.RemoveAt(count);
				return t;
			}
			else
			{
				return default(T);
			}
		}

		public T Current
		{
			get
			{
				if (fns.Count > 0)
				{
					int count = fns.Count - 1;
					return fns[count];
				}
				else
				{
					return default(T);
				}
			}
		}

		public T Find(Predicate<T> match)
		{
			return fns.FindLast(match);
		}

		public bool Pop(T item)
		{
			return fns.Remove(item);
		}

		public override string ToString()
		{
			// Starts as null, so an empty stack returns null rather than an empty string;
			// otherwise the result looks like [a][b].
			string s = null;
			foreach (T t in fns)
			{
				s += string.Format("[{0}]", t);
			}
			return s;
		}

	}

}
