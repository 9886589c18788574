/*
 * Event arguments carrying an exchange code, a CategoryType and an untyped payload, all set once
 * in the constructor and exposed read-only.
 */
using System;
using System.Windows.Forms;
 
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.GDI
{
    public class CategoryItemArgs : EventArgs
    {
        private byte exchange;
        private CategoryType categoryType;
        private object obj;

        public CategoryItemArgs(byte exchange, CategoryType categoryType, object obj)
        {
            this.exchange = exchange;
            this.categoryType = categoryType;
            this.obj = obj;
        }

        public byte Exchange
        {
            get { return exchange; }
        }
        public CategoryType CategoryTypeInstance
        {
            get { return categoryType; }
        }
        /// <summary>
        /// Value is a plain object, so handlers must cast it to whatever the raiser stored for the
        /// given category type.
        /// </summary>
        public object Value
        {
            get { return obj; }
        }
    }
}
