/*
 * Holds process-wide state as static fields: the market data source, proxy settings read by
 * JWebClient, a logging switch, quote and stock-pool lists, indicator guides and style objects,
 * all created once when the class is first used. Helpers check a security id against every
 * exchange, write console and file logs, and decide whether the guide button applies to the
 * current instrument.
 */
using System;
using System.Xml.Serialization;
using BRITEZA.XTrend.Data;
using System.IO;
using System.Drawing;
using System.Collections.Generic;

namespace BRITEZA.XTrend.Common
{
	public class Custom
	{
		static string mainvesion = "20110923";
		static DateTime dt = Convert.ToDateTime("2010-01-03");
		static JData data = new JData();
		/// <summary>
		/// Compared by JWebClient against ProxyType values; 0 leaves the client's default proxy
		/// unchanged.
		/// </summary>
		public static byte Proxy = 0;
		public static bool bLog = false;
		/// <summary>
		/// In JWebClient, true sends proxyname and proxypasswd as proxy credentials and lets any
		/// nonzero proxy type apply the settings.
		/// </summary>
		public static bool IsCheckUser = false;
		public static string proxyhost;
		public static string proxyport;
		public static string proxyname;
		public static string proxypasswd;
		public static bool fromzone = false;
		static QuickWinGuideData quickWinGuideData = new QuickWinGuideData();
		static WPLZData wplzdata = new WPLZData();
		static KeyWizard keyWizard = new KeyWizard();
		static JStyle style = new JStyle();
		static List<SecurityData> securityPlugs = new List<SecurityData>();
		static GuideCustom guideCustom = new GuideCustom();

		/// <summary>
		/// Two sets of these lists exist, the _sz ones alongside the unsuffixed ones; all start
		/// empty and are shared by every caller.
		/// </summary>
		public static List<QLGItems_T> l_qlg = new List<QLGItems_T>();
		public static List<JJFYItems_T> l_jjfy = new List<JJFYItems_T>();
		public static List<SGDZItems_T> l_sgdz = new List<SGDZItems_T>();
		public static List<YJDItems_T> l_yjd = new List<YJDItems_T>();

		public static List<QLGItems_T> l_qlg_sz = new List<QLGItems_T>();
		public static List<JJFYItems_T> l_jjfy_sz = new List<JJFYItems_T>();
		public static List<SGDZItems_T> l_sgdz_sz = new List<SGDZItems_T>();
		public static List<YJDItems_T> l_yjd_sz = new List<YJDItems_T>();

		/// <summary>
		/// Ten slots each, every one holding the element type's default until filled.
		/// </summary>
		public static MarketData.OfferBid[] offer = new MarketData.OfferBid[10];
		public static MarketData.OfferBid[] bid = new MarketData.OfferBid[10];

		public static NewTransactionShares TranscationShareData = new NewTransactionShares();

		public static StockPool2 StockPoolData = new StockPool2();
		public static StockPool2 StockPoolData2 = new StockPool2();
		public static bool isForCW = false;
		public static bool isNeedUp = false;

		public static bool isRealCW = false;
		public static bool isSmaComp = false;
		public static int isLoadFirstTime = 0;
		public static DataCW dc = new DataCW();

		/// <summary>
		/// 已经登录后的事件
		/// </summary>
		public static AlreadyLogin Function;

		public delegate void AlreadyLogin();

		#region MianVersion

		/// <summary>
		/// 获取系统当前版本号
		/// </summary>
		public static string MainVersion
		{
			get { return mainvesion; }
			set { mainvesion = value; }
		}

		/// <summary>
		/// 日期公共变量
		/// </summary>
		public static DateTime DT
		{
			get
			{
				return dt;
			}
			set
			{
				dt = value;
			}
		}
		#endregion

		/// <summary>
		/// 数据源
		/// </summary>
		public static JData Data
		{
			// One JData serves the whole process; it cannot be replaced.
			get
			{
				return data;
			}
		}

		public static QuickWinGuideData QWGuideData
		{
			get
			{
				return quickWinGuideData;
			}
		}

		public static WPLZData WPLZdata
		{
			get { return wplzdata; }
			set { wplzdata = value; }
		}

		public static KeyWizard KeyWizard
		{
			get
			{
				return keyWizard;
			}
		}

		public static JStyle Style
		{
			get
			{
				return style;
			}
		}

		/// <summary>
		/// 垂直功能(需要在皮肤Setting文件中使用标签script载入)
		/// </summary>
		public static List<SecurityData> SecurityPlugs
		{
			get
			{
				return securityPlugs;
			}
		}


		public static GuideCustom Guide
		{
			get
			{
				return guideCustom;
			}
		}

		public static bool IsValidSecurityId(string securityId)
		{
			bool result = false;
			// True as soon as one exchange's StaticInfoList contains the id; false when none does.
			foreach (byte exchange in Const.Exchanges)
			{
				StockData stockData = Data[exchange];
				if (stockData.StaticInfoList.IndexOf(securityId) < 0) continue;
				else
				{
					result = true;
					break;
				}
			}
			return result;
		}

		public static void WriteConsol(ConsoleColor color, string s)
		{
			// The color is left set, so later console output keeps it.
			Console.ForegroundColor = color;
			Console.WriteLine(s);
		}

		public static void Writelog(string info)
		{
			if (!bLog) return;
			string file = string.Empty;
			try
			{
				// Appends a line such as Time:<now> followed by info to log.txt in the base
				// directory; any I/O error is swallowed, so logging never throws to the caller.
				file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");
				using (StreamWriter w = File.AppendText(file))
				{
					w.Write("Time:" + DateTime.Now.ToString() + "    ");
					w.Write(info + "    \r\n");
				}
			}
			catch (Exception)
			{

			}
		}

		public static bool IsShowGuidBtn()
		{
			// True when the current instrument is one of the three listed index types or the
			// security id matches either listed code; false otherwise.
			if (BRITEZA.XTrend.Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != InstrumentType.上证指数
				 && BRITEZA.XTrend.Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != InstrumentType.期货综合指数
				  && BRITEZA.XTrend.Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType != InstrumentType.债券指数
				   && BRITEZA.XTrend.Common.Custom.Data.SecurityID != "000001"
				    && BRITEZA.XTrend.Common.Custom.Data.SecurityID != "399001")
				return false;
			else
				return true;
		}

		/// <summary>
		/// 窗体图标
		/// </summary>
		public static Icon GetFormIcon()
		{
			return global::BRITEZA.XTrend.GDI.Properties.Resources.SHico;
		}
	}
}
