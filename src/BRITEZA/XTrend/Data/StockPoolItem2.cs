/*
 * Holds one stock pool entry in a fixed binary layout so it can be marshalled to or from unmanaged
 * memory. Each field has a plain property wrapper, and IsEmpty tests for unfilled entries.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data {
    /// <summary>
    /// Pack = 1 removes padding, and Unicode makes each ByValTStr character two bytes. The
    /// unmanaged record is therefore 68 bytes: 4 for the time, 26 for the team name, 1 exchange
    /// byte, 4 for the index, 12 for the code, 4 for the price, 1 level byte and 16 for the flag,
    /// at offsets 0, 4, 30, 31, 35, 47, 51 and 52.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    public struct StockPoolItem2 {
        /// <summary>
        /// 交易时间
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        private int _tradeTime;
        /// <summary>
        /// 团队名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        private string _teamname;
        /// <summary>
        /// 证券市场标识
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        private byte _securityExchange;
        /// <summary>
        /// 财经通股票编码
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        private int _index;
        /// <summary>
        /// 证券代码
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        private string _securityID;
        /// <summary>
        /// 加入价格
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float _price;
        /// <summary>
        /// 策略等级
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        private byte _operlevel;
        /// <summary>
        /// 标志
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        private string _flag;

        public int TradeTime {
            get { return _tradeTime; }
            set { _tradeTime = value; }
        }

        public string TeamName {
            get { return _teamname; }
            set { _teamname = value; }
        }

        public byte SecurityExchange {
            get { return _securityExchange; }
            set { _securityExchange = value; }
        }

        public int Index {
            get { return _index; }
            set { _index = value; }
        }

        public string securityID {
            get { return _securityID; }
            set { _securityID = value; }
        }

        public float price {
            get { return _price; }
            set { _price = value; }
        }

        public byte operlevel {
            get { return _operlevel; }
            set { _operlevel = value; }
        }

        public string flag {
            get { return _flag; }
            set { _flag = value; }
        }

        /// <summary>
        /// A default-initialised struct, with exchange 0 and a null code, counts as empty. Either
        /// condition alone is enough.
        /// </summary>
        public bool IsEmpty() {
            return SecurityExchange == 0 || String.IsNullOrEmpty(securityID);
        }
    }

   
}
