/*
 * Builds and holds the script language's static tables: a lexeme-to-TokenType map, the TRUE/FALSE
 * keyword list, the set of built-in function names, and a name-to-MethodInfo map resolved by
 * reflection on the Functions class. It also holds mutable compile-time state: the symbol table of
 * parsed files, the current file and its name, the stock id, the data period and evaluation
 * values. The static constructor fills every table before any member is first used. The properties
 * hand out the live collections, so all callers in the process share and can change the same data.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.FS.SLNCore
{
    /// <summary>
    /// 终端SLN脚本常量、函数、符号定义
    /// 程序整体变量、函数的定义
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// 变量列表，仅限于解析成功脚本
        /// </summary>
        private static SortedDictionary<string, FileContent> symTable = new SortedDictionary<string, FileContent>();
        /// <summary>
        /// 词法符合表
        /// </summary>
        private static SortedDictionary<string, TokenType> tokenList = new SortedDictionary<string, TokenType>();
        /// <summary>
        /// 函数列表，键值对 <函数名,函数元数据对象>
        /// </summary>
        private static SortedDictionary<string, MethodInfo> functionList = new SortedDictionary<string,MethodInfo>();
        /// <summary>
        /// 函数名称列表
        /// </summary>
        private static BRITEZA.Collections.Generic.HashedSet<string> functions = new BRITEZA.Collections.Generic.HashedSet<string>();
        /// <summary>
        /// 编译的当前SLN文件内容，用于函数中获得SLN属性
        /// </summary>
        private static FileContent currentFileContent = null;
        /// <summary>
        /// 当前SLN文件名称
        /// </summary>
        private static string currentFileName = "";
        /// <summary>
        /// Holds only TRUE and FALSE, the two words that also map to token types in tokenList.
        /// </summary>
        private static List<string> keywordList = new List<string>();
        public static BRITEZA.XTrend.FS.DataInterface.IFinanceScript ifscript;
        private static string stockid;
        /// <summary>
        /// Starts as the day period and stays there until a caller assigns another; as a public
        /// static it is shared by every script compiled or run in the process.
        /// </summary>
        public static BRITEZA.XTrend.FS.DataInterface.KLineDatePeriods kdp = BRITEZA.XTrend.FS.DataInterface.KLineDatePeriods.Day;

        /// <summary>
        /// Starts at 0 and is only read or written by callers outside this class.
        /// </summary>
        public static int TotalDay = 0;
        /// <summary>
        /// Starts empty and stays sorted by key; each key maps to its own list of objects.
        /// </summary>
        public static SortedList<string, List<Object>> valList = new SortedList<string, List<object>>();
        public static int level = 0;

        /// <summary>
        /// Runs once, before the first access to any static member, and fills tokens, then
        /// keywords, then function names, then the reflected method map. SortedDictionary.Add
        /// throws on a repeated key, so a duplicated lexeme or function entry fails the type
        /// initializer, and Globals becomes unusable for the rest of the process.
        /// </summary>
        static Globals()
        {
            // Reserved words are stored in upper case; lookups compare strings exactly by case, so
            // a caller must pass the same spelling to find them.
            tokenList.Add("NAME", TokenType.NAME);
            tokenList.Add("PERIOD", TokenType.PERIOD);
            tokenList.Add("CODE", TokenType.CODE);
            tokenList.Add("END", TokenType.END);
            tokenList.Add("TRUE", TokenType.TRUE);
            tokenList.Add("FALSE", TokenType.FALSE);

            // Single-character punctuation and operators map one-to-one to their token types.
            tokenList.Add(",", TokenType.COMMA);
            tokenList.Add(";", TokenType.SEMI);
            // "+" maps to PLUS and "&" to AND, so the parser can tell addition from the logical
            // AND after lexing.
            tokenList.Add("+", TokenType.PLUS);
            tokenList.Add("-", TokenType.MINUS);
            tokenList.Add("*", TokenType.MUL);
            tokenList.Add("/", TokenType.DIV);
            tokenList.Add("&", TokenType.AND);
            tokenList.Add("|", TokenType.OR);
            tokenList.Add("!", TokenType.NOT);
            tokenList.Add(">", TokenType.GT);
            tokenList.Add("<", TokenType.LT);
            // The two-character operators sit beside the single ">" and "<". The table only maps
            // exact strings, so whether ">=" becomes GTEQ or ">" followed by "=" depends on how
            // much text the caller looks up.
            tokenList.Add(">=", TokenType.GTEQ);
            tokenList.Add("<=", TokenType.LTEQ);
            tokenList.Add("<>", TokenType.NEQ);

            // "==" is the equality comparison, while a single "=" is assignment.
            tokenList.Add("==", TokenType.EQ);
            tokenList.Add("=", TokenType.ASSIGN);
            tokenList.Add("(", TokenType.LPAREN);
            tokenList.Add(")", TokenType.RPAREN);
            // Square brackets are the same ones IDXExpression.ToString uses to print a time
            // offset, as in ns.idx[offset].
            tokenList.Add("[", TokenType.LIDX);
            tokenList.Add("]", TokenType.RIDX);
            // The dot is the separator IDXExpression.ToString prints between a namespace and an
            // indicator name.
            tokenList.Add(".", TokenType.DOT);
            keywordList.Add("TRUE");
            keywordList.Add("FALSE");
            MethodInfo method;
            // Each name here must match, in exact case, a public static method of
            // BRITEZA.XTrend.FS.Core.Functions, because the loop below looks up methods by these
            // strings.
            functions.Add("SIN");
            functions.Add("ASIN");
            functions.Add("COS");
            functions.Add("ACOS");
            functions.Add("TAN");
            functions.Add("ATAN");
            functions.Add("HIGH");
            functions.Add("LOW");
            functions.Add("CLOSE");
            functions.Add("OPEN");
            functions.Add("VOL");
            functions.Add("AMOUNT");
            functions.Add("KLINEINDEX");

            functions.Add("RANGE");
            functions.Add("REVERSE");
            functions.Add("WMA");
            functions.Add("MOD");
            functions.Add("FILTERX");
            functions.Add("FILTER");
            functions.Add("ALL");
            functions.Add("ANY");

            functions.Add("ABS");
            functions.Add("EXP");
            functions.Add("INTEGER");
            functions.Add("LOG");
            functions.Add("LN");
            functions.Add("MAX");
            functions.Add("MIN");
            functions.Add("POWER");
            functions.Add("SGN");
            functions.Add("SQRT");
            functions.Add("DERIV");
            functions.Add("MA");
            functions.Add("LFCAST");

            functions.Add("PARALLEL");
            functions.Add("INTERCEPT");
            functions.Add("LINEVALUE");
            functions.Add("SLOPE");

            functions.Add("BLAST");
            functions.Add("CHOOSE");
            functions.Add("COUNT");
            functions.Add("DMA");
            functions.Add("EMA");
            functions.Add("SMA");
            functions.Add("HHV");
            functions.Add("LLV");
            functions.Add("HHVB");
            functions.Add("LLVB");
            functions.Add("REF");
            functions.Add("SUM");
            functions.Add("SUMD");
            functions.Add("AVEDEV");
            functions.Add("DEVSQ");
            functions.Add("STD");
            functions.Add("VARI");
            functions.Add("STDP");
            functions.Add("VARP");
            functions.Add("CROSS");
            functions.Add("DEFLATE");
            functions.Add("DISPERSE");
            functions.Add("FALLDOWN");
            functions.Add("RAISEUP");

            // The names from here on read fundamental data; the trailing comments give their
            // meanings where the names don't.
            functions.Add("TOTALCAPITAL");//总股本
            functions.Add("SHARECAPITAL");//流通股本
            functions.Add("FLSHARES");//期权、债券
            functions.Add("INVESTRATE");//下年投资收益增长率
            functions.Add("INVESTRATECHG");//下年投资收益增长率／本年投资收益
            functions.Add("EPSP");//每股收益
            functions.Add("EPSFD");
            functions.Add("EPSEED");
            functions.Add("EPSNED");//每股收益Next
            functions.Add("EPSPDED");//每股收益差Eps-EpsFD
            functions.Add("EPSFDDED");//全面摊薄
            functions.Add("EPSEEDDED");//扣除全面摊薄差
            functions.Add("BPS");//每股净资产
            functions.Add("BPSNED");
            functions.Add("PSNETVAL");//每股股东权益
            functions.Add("PSOTR");//每股营业总收入
            functions.Add("PSOR");//每股营业收入
            functions.Add("PSCR");//每股资本公积金
            functions.Add("PSLR");//每股留存收益
            functions.Add("PSUP");//每股未分配利润
            functions.Add("PSRE");//每股保留盈余
            functions.Add("PSCN");//每股现金及存放中央银行款项
            functions.Add("PSEBIT");//每股息税前利润
            functions.Add("PSCOMCF");//每股经营活动的现金流量净额
            functions.Add("PSSHCF");//每股股票现金流量净额
            functions.Add("ROEA");//加权净资产收益率
            functions.Add("ROER");//十全面摊薄净资产收益率
            functions.Add("ROED");//摊薄净资产收益率
            functions.Add("ROEADED");//加权净资产收益率-全面摊薄净资产收益率
            functions.Add("ROERDED");//全面摊薄净资产收益率-摊薄净资产收益率
            functions.Add("ROEDDED");//摊薄净资产收益率-加权净资产收益率
            functions.Add("ROEAIC");//加权净资产收益率扣除非经常性损益
            functions.Add("ROA");//资产收益率
            functions.Add("ROANP");
            functions.Add("ROIC");//投入资本回报率
            functions.Add("ROEYEAR");//年化净资产收益率
            functions.Add("ROAYEAR");//年化总资产收益率
            functions.Add("ROANYEAR");//净资产收益率环比增速
            functions.Add("SELNINT");//销售净利润
            functions.Add("SELRINT");//销售毛利润率
            functions.Add("SELCOST");//销售成本率
            functions.Add("SELFEE");//销售费用率
            functions.Add("TRNP");//净利润增长率
            functions.Add("TRTP");//利润总额增长率
            functions.Add("TREBIT");//息税前利润增长率
            functions.Add("TRTC");//成本费用增长率
            functions.Add("TROF");//主营业务利润增长率
            functions.Add("TRMF");
            functions.Add("TRFF");//管理费用比例增长率
            functions.Add("TRAE");//总资产报酬增长率
            functions.Add("TPONI");//营业外收支净额/利润总额
            functions.Add("TPVNI");//投资净收益/利润总额
            functions.Add("TPOON");//其他收支净额/利润总额
            functions.Add("TPTAX");//所得税/利润总额
            functions.Add("TPDNP");//扣除非经常性损益后净利润
            functions.Add("ORSEL");//主营业务收入
            functions.Add("OROC");//营业总成本／营业收入
            functions.Add("OROCN");
            functions.Add("ORCO");//现金收入比例
            functions.Add("CAPLAB");//货币资金
            functions.Add("CAPRIG");//交易性金融资产
            functions.Add("CAPFLO");//应收票据及应收账款
            functions.Add("CAPNFL");//应收账款
            functions.Add("CAPSA");//应收股东款
            functions.Add("CAPMSH");//预付款项
            functions.Add("CAPILAB");//存货
            functions.Add("CAPFLOF");//流动资产合计
            functions.Add("CAPFLON");//非流动资产合计
            functions.Add("LABFLO");//流动负债合计
            functions.Add("LABSLO");//非流动负债合计
            functions.Add("LABNSO");//负债合计
            functions.Add("LABPR");//进项税额
            functions.Add("LABOPR");//出项税额
            functions.Add("LABAPR");//已交税额
            functions.Add("LABTAN");//营业税金及附加
            functions.Add("LABITAN");//所得税费用
            functions.Add("LABNIAN");//净利润（TTM）
            functions.Add("LABEBIT");//息税前利润
            functions.Add("LABOC");//年初应收账款存货
            functions.Add("LABIOC");//应付账款存货
            functions.Add("LABFOC");//短期借款
            functions.Add("LABLOC");//长期借款
            functions.Add("LABIEBIT");//年初息税前利润
            functions.Add("LABLO");//长期负债
            functions.Add("LABSRV");//股东权益合计
            functions.Add("LABISRV");//年初股东权益合计
            functions.Add("OPEPER");//经营活动产生的现金流量净额／营业收入
            functions.Add("OPESTC");//股权融资额(金额单位:元)
            functions.Add("OPEARC");//吸收投资收到的现金(金额单位:元)
            functions.Add("OPESTCI");//股权融资占比
            functions.Add("OPEACI");//吸收少数股东投资收到的现金占比
            functions.Add("OPEFAI");//固定资产与在建工程比
            functions.Add("OPEFCI");//固定资产占比
            functions.Add("OPETAI");//总资产周转率
            functions.Add("RISEPS");//EPS较上一季度增长率
            functions.Add("RISEPSD");//EPS较去年同期增长率
            functions.Add("RISBPF");//基本每股收益EPS
            functions.Add("RISTR");//营业总收入
            functions.Add("RISOR");//主营业务收入
            functions.Add("RISOP");//营业利润
            functions.Add("RISTP");//利润总额
            functions.Add("RISMNP");//归属于母公司所有者的净利润
            functions.Add("RISMNPC");//归属于母公司所有者报表净利润
            functions.Add("RISNC");//归属于少数股东损益
            functions.Add("RISROE");//净资产收益率ROE
            functions.Add("RISNA");//每股净资产
            functions.Add("RISTA");//存货周转率
            functions.Add("RISMSHR");//期末总股本
            functions.Add("DUROE");//ROE
            functions.Add("DURS");//销售净利率
            functions.Add("DUTAC");//总资产周转率
            functions.Add("DUMNP");//净利润(元)
            functions.Add("DUTRNP");//营业收入(元)
            functions.Add("DUNPTP");//净利润／利润总额
            functions.Add("DUTPEBIT");//利润总额／息税前利润
            functions.Add("DUEBITOR");//息税前利润／营业收入
            functions.Add("INCA");
            functions.Add("INCB");
            functions.Add("INCC");
            functions.Add("INCD");
            functions.Add("INCE");
            functions.Add("INCF");
            functions.Add("INCG");
            functions.Add("BALA");
            functions.Add("BALB");
            functions.Add("BALC");
            functions.Add("BALD");
            functions.Add("BALE");
            functions.Add("BALF");
            functions.Add("BALG");
            functions.Add("BALH");
            functions.Add("BALI");
            functions.Add("BALJ");
            functions.Add("BALK");
            functions.Add("BALL");
            functions.Add("INCH");
            functions.Add("INCI");
            functions.Add("BALM");
            functions.Add("BALN");
            functions.Add("BALO");
            functions.Add("BALP");
            functions.Add("ORONF");
            functions.Add("INCJ");
            functions.Add("NEWSTATELEGSHR");
            functions.Add("NEWFLSHR");
            functions.Add("NEWTOTAL");

            // Type.GetMethod returns null when no public static method has that name, so
            // FunctionList can hold null values that callers must check. A name with more than one
            // public static overload makes GetMethod throw AmbiguousMatchException, which also
            // fails the static constructor.
            foreach (string s in functions)
            {
                method = typeof(BRITEZA.XTrend.FS.Core.Functions).GetMethod(s, BindingFlags.Static | BindingFlags.Public);
                functionList.Add(s.ToString(), method);
            }
        }

        /// <summary>
        /// 词法符合表
        /// </summary>
        public static SortedDictionary<string, TokenType> TokenList
        {
            // Returns the live dictionary rather than a copy, so a change made by any caller shows
            // everywhere.
            get { return Globals.tokenList; }
        }
        /// <summary>
        /// 函数列表，键值对 <函数名,函数元数据对象>
        /// </summary>
        public static SortedDictionary<string, MethodInfo> FunctionList
        {
            // Keys are the names from FunctionSet; values are the reflected methods, which may be
            // null as noted above.
            get { return Globals.functionList; }
        }
        /// <summary>
        /// 函数名称列表
        /// </summary>
        public static BRITEZA.Collections.Generic.HashedSet<string> FunctionSet
        {
            // The same set the static constructor iterates, returned live; a name added later gets
            // no entry in FunctionList.
            get { return Globals.functions; }
        }
        public static List<string> KeyWordList
        {
            get { return keywordList; }
        }
        /// <summary>
        /// 变量列表，仅限于解析成功脚本
        /// </summary>
        public static SortedDictionary<string, FileContent> SymTable
        {
            // Starts empty and is filled only by callers; entries are keyed by string and kept in
            // sorted order.
            get { return Globals.symTable; }
        }
        /// <summary>
        /// 编译到当前的SLN文件，用于函数中获得SLN属性
        /// </summary>
        public static FileContent CurrentFileContent
        {
            get
            {
                return Globals.currentFileContent;
            }
            // A single static slot, so only one file can be current at a time; compiling another
            // file overwrites it.
            set
            {
                Globals.currentFileContent = value;
            }
        }
        /// <summary>
        /// 当前SLN文件名称
        /// </summary>
        public static string CurrentFileName
        {
            get
            {
                return Globals.currentFileName;
            }
            // Starts as an empty string, not null, and is kept separately from
            // CurrentFileContent.FileName; nothing here keeps the two in step.
            set
            {
                Globals.currentFileName = value;
            }
        }


        /// <summary>
        /// The backing field starts null, unlike currentFileName, until a caller sets it.
        /// </summary>
        public static string StockId
        {
            get
            {
                return Globals.stockid;
            }
            set
            {
                Globals.stockid = value;
            }
        }
    }
}
