/*
 * Maps the Chinese plate names shown to users onto securities held in the global Custom.Data. Each
 * plate name is parsed twice: GetExchangeType finds the exchange and GetInstrumentType finds the
 * security type. That pair drives GetSecurityPKeyList, which scans an exchange's static info and
 * keeps the IDs of the matching type. An exchange code of 0 means the name named no exchange, and
 * the lookup then runs over every entry in Const.Exchanges. Results are plain lists and are not
 * deduplicated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    public class InstrumentTypeManager
    {
        /// <summary>
        /// Returns a new list on each call, so callers may change it; every name here resolves to a
        /// known instrument type, and 中小企业板块 names no exchange, so it covers all exchanges.
        /// </summary>
        public static List<string> ReadScopePlates()
        {
            return new List<string> { "上证A股","深证A股","上证B股","深证B股","上证权证","深证权证","中小企业板块" };
        }

        /// <summary>
        /// The longer list adds funds, bonds, repos and 创业板; names without 上证 or 深证, such as
        /// 沪深回购债券, resolve to exchange 0 and so span all exchanges.
        /// </summary>
        public static List<string> ReadCategoryPlates()
        {
            return new List<string> { "上证A股","深证A股","上证B股","深证B股","上证权证","深证权证",
                                                   "上证基金","深证基金","上证国债","深证国债","上证企债","深证企债",
                                                   "上证可转债","深证可转债","沪深回购债券","中小企业板块","创业板"};
        }


        /// <summary>
        /// 取得制定交易所下的指定证券类型的主健集合
        /// </summary>
        /// <param name="instrument"></param>
        /// <returns></returns>
        public static IList<SecurityData> GetSecurityPKeyList(InstrumentType instrument,byte securityExchange)
        {
            IList<SecurityData> list = new List<SecurityData>();
            // Every static entry on the exchange is visited, so the cost grows with the exchange's
            // full listing, not with the size of the result.
            IList<string> securityIDs = Custom.Data[securityExchange].StaticInfoList.SecurityIDs;

            SecurityStaticInfo securityInfo;
            foreach (string securityID in securityIDs)
            {
                securityInfo = Custom.Data[securityExchange].StaticInfoList[securityID];
                if (securityInfo.InstrumentType == instrument)
                {
                    list.Add(new SecurityData( securityExchange,securityID));
                }
            }

            return list;
        }

        /// <summary>
        /// 根据指定交易所类型取得指定证券类型的证券主键集合
        /// </summary>
        /// <returns></returns>
        public static IList<SecurityData> GetSecurityPKeyList(InstrumentType instrument)
        {
            IList<SecurityData> list = new List<SecurityData>();

            // Results follow the order of Const.Exchanges, then the static list order within each
            // exchange.
            foreach(byte securityExchange in Const.Exchanges)
            {
                foreach (SecurityData pk in GetSecurityPKeyList(instrument, securityExchange))
                {
                    list.Add(pk);
                }
            }

            return list;
        }

        /// <summary>
        /// 取得指定交易所集合内指定证券类型集合内全部证券主键集合
        /// </summary>
        /// <param name="jData"></param>
        /// <param name="instruments"></param>
        /// <returns></returns>
        public static IList<SecurityData> GetSecurityPKeys(JData jData, IList<InstrumentType> instruments,byte exchangeName)
        {
            IList<SecurityData> pks = new List<SecurityData>();
            // jData is used only for this null check; the lookups below read Custom.Data, and
            // exchangeName is passed straight through as the exchange code.
            if (null == jData)
            {
                return pks;
            }

            IList<SecurityData> temp;
            foreach (InstrumentType type in instruments)
            {
                temp = GetSecurityPKeyList(type, exchangeName);
                foreach (SecurityData pk in temp)
                {
                    pks.Add(pk);
                }
            }

            return pks;
        }


        /// <summary>
        /// Membership depends on SecurityData's own equality as used by Contains.
        /// </summary>
        private static bool CheckSecurityPKey(SecurityData pk,IList<SecurityData> pks)
        {
            bool result = false;
            if (pks.Contains(pk))
            {
                result = true;
            }

            return result;
        }


        /// <summary>
        /// 取得指定板块所包含的所有证券的主健集合
        /// </summary>
        /// <param name="ss"></param>
        /// <returns></returns>
        public static IList<SecurityData> GetScopesSecurityPKeys(IList<string> ss)
        {
            IList<SecurityData> list = new List<SecurityData>();

            // A null list yields an empty result instead of throwing.
            if (null == ss)
            {
            }
            else
            {
                byte securityExchange;
                InstrumentType instrumentType;
                IList<SecurityData> listTemp;
                foreach (string text in ss)
                {
                    securityExchange = GetExchangeType(text);
                    instrumentType = GetInstrumentType(text);
                    listTemp = new List<SecurityData>();
                    // A code of 0 means neither 上证 nor 深证 appeared, so every exchange is searched;
                    // a plate given twice, or two plates with the same type and exchange, adds its
                    // keys twice.
                    if (securityExchange == 0)
                    {
                        listTemp = GetSecurityPKeyList(instrumentType);
                    }
                    else
                    {
                        listTemp = GetSecurityPKeyList(instrumentType, securityExchange);
                    }

                    foreach (SecurityData pk in listTemp)
                    {
                        list.Add(pk);
                    }

                }
            }

            return list;
        }

        public static byte GetExchangeType(string text)
        {
            byte securityExchange = 0;
            // Both tests run, so a name containing both 上证 and 深证 ends up as ExchangeOfSZA; 深证权证
            // gives ExchangeOfSZA, 创业板 gives 0, and a null text throws NullReferenceException.
            if (text.Contains("上证"))
            {
                securityExchange = Const.ExchangeOfSHA;
            }
            if (text.Contains("深证"))
            {
                securityExchange = Const.ExchangeOfSZA;

            }

            return securityExchange;
        }

        public static InstrumentType GetInstrumentType(string text)
        {
            // Checks run in a fixed order and the first match wins; the Latin A and B tests come
            // first and are case-sensitive, so 上证A股 gives STOCKA, 深证B股 gives STOCKB, 深证可转债 skips
            // 企债 and reaches CDEBENT, and unmatched text returns UNKNOW.
            InstrumentType instrumentType = InstrumentType.UNKNOW;

            if (text.Contains("A"))
            {
                instrumentType = InstrumentType.STOCKA;
                return instrumentType;
            }
            if (text.Contains("B"))
            {
                instrumentType = InstrumentType.STOCKB;
                return instrumentType;
            }
            // 沪深指数 and 上证指数 both map to INDEX while 中证指数 maps to SCIINDEX; none of these names
            // appears in the plate lists above.
            if (text.Contains("沪深指数"))
            {
                instrumentType = InstrumentType.INDEX;
                return instrumentType;
            }
            if (text.Contains("中证指数"))
            {
                instrumentType = InstrumentType.SCIINDEX;
                return instrumentType; 
            }
            if (text.Contains("上证指数"))
            {
                instrumentType = InstrumentType.INDEX;
                return instrumentType;
            }
            if (text.Contains("权证"))
            {
                instrumentType = InstrumentType.WARRANTS;
                return instrumentType;
            }
            if (text.Contains("基金"))
            {
                instrumentType = InstrumentType.FUND1;
                return instrumentType;
            } 
            if (text.Contains("国债"))
            {
                instrumentType = InstrumentType.GOVERNMEN;
                return instrumentType;
            }
            if (text.Contains("企债"))
            {
                instrumentType = InstrumentType.COP5;
                return instrumentType;
            }
            if (text.Contains("金融债"))
            {
                instrumentType = InstrumentType.FDEBENT;
                return instrumentType;
            } 
            if (text.Contains("可转债"))
            {
                instrumentType = InstrumentType.CDEBENT;
                return instrumentType;
            }
            if (text.Contains("回购债券"))
            {
                instrumentType = InstrumentType.REPOBEARINGBOND;
                return instrumentType;
            }
            // 中小企业板块 reaches this test because it contains no A, B or earlier keyword; 企 alone
            // does not match 企债.
            if (text.Contains("中小"))
            {
                instrumentType = InstrumentType.SMEBOARD;
                return instrumentType;
            } 
            if (text.Contains("创业板"))
            {
                instrumentType = InstrumentType.CHINEXTBOARD;
                return instrumentType;
            }
            return instrumentType;
        }

        /// <summary>
        /// Tests list membership using InstrumentType equality; a null list throws
        /// NullReferenceException.
        /// </summary>
        private bool CheckInstrumentExistInList(InstrumentType instrument,IList<InstrumentType> list)
        {
            bool result = false;
            if (list.Contains(instrument))
            {
                result = true;
            }

            return result;
        }
    }
}
