/*
 * Holds one security's detail record as plain get/set properties: exchange code, ID, name, sort
 * field and sort type, offset, count, and an array of item records. The private fields carry
 * MarshalAs widths (1, 2 and 4-byte integers and fixed-length strings), while the item array has
 * none.
 */
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    public class ZLSDDetail
    {
        [MarshalAs(UnmanagedType.I1)]
        private byte _securityexchange = 0;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        private string _securityID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        private string _securityName;
        [MarshalAs(UnmanagedType.I2)]
        private short _sortfield = 0;
        [MarshalAs(UnmanagedType.I1)]
        private byte _sorttype = 0;
        [MarshalAs(UnmanagedType.I4)]
        private int _offset = 0;
        [MarshalAs(UnmanagedType.I4)]
        private int _count = 0;

        /// <summary>
        /// Null until assigned; nothing here keeps Count equal to Items.Length.
        /// </summary>
        private ZLSDDetailItem[] _items = null;

        public byte SecurityExchange
        {
            get { return _securityexchange; }
            set { _securityexchange = value; }
        }
        public string SecurityID
        {
            get { return _securityID; }
            set { _securityID = value; }
        }
        public string SecurityName
        {
            get { return _securityName; }
            set { _securityName = value; }
        }
        public short SortField
        {
            get { return _sortfield; }
            set { _sortfield = value; }
        }
        public byte SortType
        {
            get { return _sorttype; }
            set { _sorttype = value; }
        }
        public int Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        public ZLSDDetailItem[] Items
        {
            get { return _items; }
            set { _items = value; }
        }
    }
}
