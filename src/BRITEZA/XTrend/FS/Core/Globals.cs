/*
 * Holds the static state shared by the script compiler and interpreter: the token table, keyword
 * lists, function names with their reflection targets on Functions, the namespace/indicator/file
 * tables, the current file, stock and date offset, and a range stack. The static constructor fills
 * the fixed tables once, before any member of Globals is first used. The mutable tables have no
 * setters, so callers fill them through the references the getters return. The lookup helpers
 * GetFileFullName, isOnlyFile and GetAllIdxFromFile read NsToIDXTable and SymTable and never
 * change them. Every member is static with no locking, so all code in the process sees and changes
 * the same values.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Net.Sockets;
using System.Collections.Generic;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.FS.DataInterface;
using BRITEZA.Collections.Generic;

namespace BRITEZA.XTrend.FS.Core
{
    /// <summary>
    /// 全局量类
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// 生成一个全局量对象
        /// </summary>
        static Globals()
        {
            // Each key maps to a list of FileContent, and isOnlyFile decides whether a namespace
            // has a single file by whether this list has exactly one element.
            symTable = new SortedDictionary<String, List<FileContent>>();
            // Two levels: namespace name to indicator name to the FileContent that declares it, so
            // several indicator keys under one namespace can share one FileContent.
            n_i = new SortedDictionary<String, SortedDictionary<String, FileContent>>();
            // Plain set of upper-case names; functionList below is built from it, so every name
            // must be added before the reflection loop at the end of this constructor.
            functions = new HashedSet<String>();
            // Starts empty and is filled only by the reflection loop below, after all names are in
            // functions.
            functionList = new SortedDictionary<String, MethodInfo>();
            tokenList = new SortedDictionary<string, TokenType>();
            keywordList = new List<String>();
            // A date offset of zero until a caller sets CurrentDateOffset.
            currentTimeOffset = 0;
            currentFileName = "";
            systemkeyword = new List<String>();
            // Only created here; no constants are added in this class, so it stays empty until
            // other code fills it.
            valList = new SortedList<string, List<object>>();

            // Keys are uppercase, so lookups only match if the caller has already uppercased the
            // text; multi-character operators like ">=" are stored alongside single characters.
            tokenList["IF"] = TokenType.IF;
            tokenList["THEN"] = TokenType.THEN;
            tokenList["ELSE"] = TokenType.ELSE;
            tokenList["ENDIF"] = TokenType.ENDIF;
            tokenList["WHILE"] = TokenType.WHILE;
            tokenList["DO"] = TokenType.DO;
            tokenList["ENDWHILE"] = TokenType.ENDWHILE;
            tokenList["BREAK"] = TokenType.BREAK;
            tokenList["CONTINUE"] = TokenType.CONTINUE;
            tokenList["PARA"] = TokenType.PARA;
            tokenList["NAMESPACE"] = TokenType.NAMESPACE;
            tokenList["RES"] = TokenType.RES;
            tokenList["VAR"] = TokenType.VAR;
            tokenList["CODE"] = TokenType.CODE;
            tokenList["END"] = TokenType.END;
            tokenList["TRUE"] = TokenType.TRUE;
            tokenList["FALSE"] = TokenType.FALSE;
            // Punctuation and operators share the same table as the words, so a single lookup
            // returns the token type for either kind of text.
            tokenList[","] = TokenType.COMMA;
            tokenList[";"] = TokenType.SEMI;
            // "+" is mapped to TokenType.PLUS and "&" to TokenType.AND, so the two can be told
            // apart after lookup.
            tokenList["+"] = TokenType.PLUS;
            tokenList["-"] = TokenType.MINUS;
            tokenList["*"] = TokenType.MUL;
            tokenList["/"] = TokenType.DIV;
            tokenList["&"] = TokenType.AND;
            tokenList["|"] = TokenType.OR;
            tokenList["!"] = TokenType.NOT;
            tokenList[">"] = TokenType.GT;
            tokenList["<"] = TokenType.LT;
            // Two-character operators are separate keys, so ">=" gives GTEQ only when the two
            // characters are looked up together; looking up ">" alone gives GT.
            tokenList[">="] = TokenType.GTEQ;
            tokenList["<="] = TokenType.LTEQ;
            tokenList["<>"] = TokenType.NEQ;
            tokenList["=="] = TokenType.EQ;
            // "=" is ASSIGN and "==" is EQ, so comparison and assignment depend on which text is
            // looked up.
            tokenList["="] = TokenType.ASSIGN;
            tokenList["("] = TokenType.LPAREN;
            tokenList[")"] = TokenType.RPAREN;
            // Square brackets get their own token types, LIDX and RIDX, separate from the
            // round-bracket LPAREN and RPAREN.
            tokenList["["] = TokenType.LIDX;
            tokenList["]"] = TokenType.RIDX;
            tokenList["."] = TokenType.DOT;

            // Only control-flow words and TRUE/FALSE go in keywordList; the declaration words are
            // kept apart in systemkeyword even though both sets are in tokenList.
            keywordList.Add("IF");
            keywordList.Add("THEN");
            keywordList.Add("ELSE");
            keywordList.Add("ENDIF");
            keywordList.Add("WHILE");
            keywordList.Add("DO");
            keywordList.Add("ENDWHILE");
            keywordList.Add("BREAK");
            keywordList.Add("CONTINUE");
            keywordList.Add("TRUE");
            keywordList.Add("FALSE");
            // These six words mark declaration sections of a script file; RES matches
            // DeclareKind.ResK, which GetAllIdxFromFile filters on.
            systemkeyword.Add("PARA");
            systemkeyword.Add("VAR");
            systemkeyword.Add("NAMESPACE");
            systemkeyword.Add("CODE");
            systemkeyword.Add("END");
            systemkeyword.Add("RES");
            // HashedSet ignores duplicate adds, so listing a name twice here leaves a single
            // entry.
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
            
            // Names from here on go through the same reflection loop as the maths and series names
            // above; functionList is a SortedDictionary, so it iterates by key no matter the order
            // of these adds.
            functions.Add("TOTALCAPITAL");
            functions.Add("SHARECAPITAL");
            functions.Add("FLSHARES");
            functions.Add("INVESTRATE");
            functions.Add("INVESTRATECHG");
            functions.Add("EPSP");
            functions.Add("EPSFD");
            functions.Add("EPSEED");
            functions.Add("EPSNED");
            functions.Add("EPSPDED");
            functions.Add("EPSFDDED");
            functions.Add("EPSEEDDED");
            functions.Add("BPS");
            functions.Add("BPSNED");
            functions.Add("PSNETVAL");
            functions.Add("PSOTR");
            functions.Add("PSOR");
            functions.Add("PSCR");
            functions.Add("PSLR");
            functions.Add("PSUP");
            functions.Add("PSRE");
            functions.Add("PSCN");
            functions.Add("PSEBIT");
            functions.Add("PSCOMCF");
            functions.Add("PSSHCF");
            functions.Add("ROEA");
            functions.Add("ROER");
            functions.Add("ROED");
            functions.Add("ROEADED");
            functions.Add("ROERDED");
            functions.Add("ROEDDED");
            functions.Add("ROEAIC");
            functions.Add("ROA");
            functions.Add("ROANP");
            functions.Add("ROIC");
            functions.Add("ROEYEAR");
            functions.Add("ROAYEAR");
            functions.Add("ROANYEAR");
            functions.Add("SELNINT");
            functions.Add("SELRINT");
            functions.Add("SELCOST");
            functions.Add("SELFEE");
            functions.Add("TRNP");
            functions.Add("TRTP");
            functions.Add("TREBIT");
            functions.Add("TRTC");
            functions.Add("TROF");
            functions.Add("TRMF");
            functions.Add("TRFF");
            functions.Add("TRAE");
            functions.Add("TPONI");
            functions.Add("TPVNI");
            functions.Add("TPOON");
            functions.Add("TPTAX");
            functions.Add("TPDNP");
            functions.Add("ORSEL");
            functions.Add("OROC");
            functions.Add("OROCN");
            functions.Add("ORCO");
            functions.Add("CAPLAB");
            functions.Add("CAPRIG");
            functions.Add("CAPFLO");
            functions.Add("CAPNFL");
            functions.Add("CAPSA");
            functions.Add("CAPMSH");
            functions.Add("CAPILAB");
            functions.Add("CAPFLOF");
            functions.Add("CAPFLON");
            functions.Add("LABFLO");
            functions.Add("LABSLO");
            functions.Add("LABNSO");
            functions.Add("LABPR");
            functions.Add("LABOPR");
            functions.Add("LABAPR");
            functions.Add("LABTAN");
            functions.Add("LABITAN");
            functions.Add("LABNIAN");
            functions.Add("LABEBIT");
            functions.Add("LABOC");
            functions.Add("LABIOC");
            functions.Add("LABFOC");
            functions.Add("LABLOC");
            functions.Add("LABIEBIT");
            functions.Add("LABLO");
            functions.Add("LABSRV");
            functions.Add("LABISRV");
            functions.Add("OPEPER");
            functions.Add("OPESTC");
            functions.Add("OPEARC");
            functions.Add("OPESTCI");
            functions.Add("OPEACI");
            functions.Add("OPEFAI");
            functions.Add("OPEFCI");
            functions.Add("OPETAI");
            functions.Add("RISEPS");
            functions.Add("RISEPSD");
            functions.Add("RISBPF");
            functions.Add("RISTR");
            functions.Add("RISOR");
            functions.Add("RISOP");
            functions.Add("RISTP");
            functions.Add("RISMNP");
            functions.Add("RISMNPC");
            functions.Add("RISNC");
            functions.Add("RISROE");
            functions.Add("RISNA");
            functions.Add("RISTA");
            functions.Add("RISMSHR");
            functions.Add("DUROE");
            functions.Add("DURS");
            functions.Add("DUTAC");
            functions.Add("DUMNP");
            functions.Add("DUTRNP");
            functions.Add("DUNPTP");
            functions.Add("DUTPEBIT");
            functions.Add("DUEBITOR");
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
            // Each name is looked up as a public static method on Functions; only the name is
            // matched, not the parameter types.
            foreach (Object o in functions)
            {
                // The try is inside the loop, so an exception for one name skips only that name
                // and the remaining names are still processed.
                try
                {
                    // GetMethod returns null when no such method exists, so a name can be in
                    // functionList with a null value, and FunctionSet can hold names that cannot
                    // be called.
                    MethodInfo m = typeof(Functions).GetMethod((String)o, BindingFlags.Public | BindingFlags.Static);
                    // An ambiguous overload makes GetMethod throw, and the catch below skips that
                    // name, so it is left out of functionList.
                    if (!functionList.ContainsKey((String)o))
                        functionList.Add((String)o, m);
                }
                catch (Exception )
                {                    
                }
            }
            // Both lists start empty; this class only creates them and never adds to them.
            SystemIndexList = new List<IndexFileInfo>();
            CustomIndexList = new List<IndexFileInfo>();
            // The stack always starts with one All range at the bottom, so code reading the top
            // finds an entry before anything is pushed.
            RangeStack = new List<Range>();
            // Only Type is set on this first entry; its other members keep whatever values the
            // Range constructor gives.
            Range range = new Range();
            range.Type = RangeType.All;
            RangeStack.Add(range);
        }
        /// <summary>
        /// 文本状态，可以是文本打开和文本关闭
        /// </summary>
        public static TextState TextState
        {
            // currentTextState is never set in the static constructor, so until it is assigned
            // this returns the enum's default, zero, value.
            get { return currentTextState; }
            set { currentTextState = value; }
        }
        /// <summary>
        /// 单字符token类型表
        /// </summary>
        public static SortedDictionary<String, TokenType> TokenList
        {
            // Returns the live dictionary, not a copy, so an entry a caller adds or removes
            // changes lookups for all other code.
            get { return tokenList; }
        }
        /// <summary>
        /// 系统函数列表
        /// </summary>
        public static SortedDictionary<String, MethodInfo> FunctionList
        {
            // Values can be null for names with no matching public static method, so a caller must
            // check the MethodInfo before calling Invoke on it.
            get { return functionList; }
        }
        /// <summary>
        /// 系统函数名列表
        /// </summary>
        public static HashedSet<String> FunctionSet
        {
            // Holds every registered name, including ones missing from FunctionList, so being in
            // this set does not prove a name can be invoked.
            get { return functions; }
        }
        /// <summary>
        /// 关键字列表
        /// </summary>
        public static List<String> KeyWordList
        {
            // Holds only the eleven control-flow and boolean words; the declaration words are in
            // SystemKeyWords.
            get { return keywordList; }
        }
        /// <summary>
        /// 命名空间,指标名到脚本文件的映射表
        /// </summary>
        public static SortedDictionary<String, SortedDictionary<String, FileContent>> NsToIDXTable
        {
            // No setter exists, so the table is filled by adding to the reference returned here;
            // GetFileFullName and GetAllIdxFromFile see those additions at once.
            get { return n_i; }
        }
        /// <summary>
        /// 文件名到脚本内容的映射表
        /// </summary>
        public static SortedDictionary<String, List<FileContent>> SymTable
        {
            // Shared live dictionary as well; isOnlyFile reads it with the indexer, so a namespace
            // key placed in NsToIDXTable also needs an entry here.
            get { return symTable; }
        }
        /// <summary>
        /// 当前的脚本文件内容
        /// </summary>
        public static FileContent CurrentFileContent
        {
            // Null until first assigned, since the static constructor does not set it.
            get { return currentFileContent; }
            set { currentFileContent = value; }
        }
        /// <summary>
        /// 当前被测试的脚本文件内容
        /// </summary>
        public static FileContent TestFileContent
        {
            // Kept separate from CurrentFileContent, so setting one does not change the other; it
            // is null until assigned.
            get { return testFileContent; }
            set { testFileContent = value; }
        }
        /// <summary>
        /// 当前被操作的脚本文件的文件名
        /// </summary>
        public static String CurrentFileName
        {
            get { return currentFileName; }
            set { currentFileName = value; }
        }
        /// <summary>
        /// 当前所有股票的时间差偏移量
        /// </summary>
        public static int CurrentDateOffset
        {
            // Backed by currentTimeOffset, which the static constructor sets to 0.
            get { return currentTimeOffset; }
            set { currentTimeOffset = value; }
        }
        /// <summary>
        /// 当前股票的股票号
        /// </summary>
        public static String StockId
        {
            // Null until assigned; nothing in this class sets it.
            get { return stockid; }
            set { stockid = value; }
        }
        /// <summary>
        /// 系统关键字
        /// </summary>
        public static List<String> SystemKeyWords
        {
            // Returns the live list of the six declaration words PARA, VAR, NAMESPACE, CODE, END
            // and RES.
            get { return systemkeyword; }
        }
        /// <summary>
        /// 给出一个全限定名，返回该指标所在脚本文件的全文件名
        /// </summary>
        /// <param name="ns">该指标所在的命名空间</param>
        /// <param name="idx">该指标的指标名</param>
        /// <returns>脚本文件的全文件名</returns>
        public static String GetFileFullName(String ns, String idx)
        {
            // Returns null instead of throwing when the namespace or the indicator is not
            // registered.
            if (NsToIDXTable.ContainsKey(ns) && NsToIDXTable[ns].ContainsKey(idx))
            {
                // For example, if namespace "A" maps indicator "B" to a FileContent,
                // GetFileFullName("A", "B") returns that object's FileName, while
                // GetFileFullName("A", "C") falls through to null.
                return NsToIDXTable[ns][idx].FileName;
            }
            else return null;
        }
        /// <summary>
        /// 给出一个命名空间，判断此命名空间是否只有一个文件
        /// </summary>
        /// <param name="ns">命名空间名</param>
        /// <returns>该命名空间只有一个文件则为真，否则为假</returns>
        public static bool isOnlyFile(String ns)
        {
            // The check is on NsToIDXTable but the count is read from SymTable using the same key;
            // if a namespace is only in the first, the indexer throws KeyNotFoundException.
            if (NsToIDXTable.ContainsKey(ns))
            {
                // Exactly one FileContent gives true; a list of zero or of two or more gives
                // false.
                if (SymTable[ns].Count == 1)
                    return true;
                else return false;
            }
            else return false;
        }
        /// <summary>
        /// 给定命名空间与指标名，找出该指标所在脚本文件特有的结果指标
        /// </summary>
        /// <param name="ns">指标命名空间名</param>
        /// <param name="idx">指标名</param>
        /// <returns>该指标所在脚本文件的特有指标</returns>
        public static List<String> GetAllIdxFromFile(String ns, String idx)
        {
            // Returns null when the lookup fails, but an empty list when the file has no RES
            // indicators, so callers must handle both.
            if (NsToIDXTable.ContainsKey(ns) && NsToIDXTable[ns].ContainsKey(idx))
            {
                // Several indicator keys can point at this same FileContent, so asking with any of
                // them returns the same list of RES names from that file, the asked indicator
                // included if it is RES.
                FileContent fc = NsToIDXTable[ns][idx];
                List<String> list = new List<String>();
                // Only RES indicators are collected; PARA entries of the same file are skipped.
                foreach (KeyValuePair<String, IdxParam> kv in fc.Idxes)
                    if (kv.Value.IdxType == DeclareKind.ResK)
                        list.Add(kv.Key);
                // A new list is built on every call, so a caller may change it without touching
                // fc.Idxes.
                return list;
            }
            else return null;
        }
        
            
        /// <summary>
        /// Backing field for SymTable, created in the static constructor.
        /// </summary>
        private static SortedDictionary<String, List<FileContent>> symTable;
        /// <summary>
        /// Backing field for NsToIDXTable; n_i is the name used in the static constructor.
        /// </summary>
        private static SortedDictionary<String, SortedDictionary<String, FileContent>> n_i;
        private static SortedDictionary<String, TokenType> tokenList;
        /// <summary>
        /// Backing field for FunctionList, which the static constructor fills from functions.
        /// </summary>
        private static SortedDictionary<String, MethodInfo> functionList;
        private static HashedSet<String> functions;
        /// <summary>
        /// Assigned only through CurrentFileContent.
        /// </summary>
        private static FileContent currentFileContent;
        private static String currentFileName;
        /// <summary>
        /// Backing field for CurrentDateOffset despite the different name.
        /// </summary>
        private static int currentTimeOffset;
        /// <summary>
        /// Backing field for TextState; never set in this class, so it starts at the enum's default
        /// value.
        /// </summary>
        private static TextState currentTextState;
        private static FileContent testFileContent;
        private static List<String> keywordList;
        private static List<String> systemkeyword;
        /// <summary>
        /// 接口程序集，各功能的具体实现详见接口程序集
        /// </summary>
        public static IFinanceScript ifscript;
        /// <summary>
        /// Backing field for StockId.
        /// </summary>
        private static String stockid;
        /// <summary>
        /// K线周期
        /// </summary>
        public static KLineDatePeriods kdp=KLineDatePeriods.Day;

        /// <summary>
        /// K线总天数
        /// </summary>
        public static int TotalDay = 7201;
        /// <summary>
        /// 常量池
        /// </summary>
        public static SortedList<String,List<Object>> valList;
        /// <summary>
        /// 最近用到的系统指标集
        /// </summary>
        public static List<IndexFileInfo> SystemIndexList;
        /// <summary>
        /// 最近用到的自定义指标指标集
        /// </summary>
        public static List<IndexFileInfo> CustomIndexList;
        /// <summary>
        /// 范围栈
        /// </summary>
        public static List<Range> RangeStack;
        /// <summary>
        /// 树遍历层次计数器
        /// </summary>
        public static int level;
    }
}
