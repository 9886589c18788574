/*
 * Root of the drawable types; it provides the Dispose(bool) hook that subclasses override to
 * release their GDI objects.
 */
using System;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 可绘图对象的基本特征。
    /// </summary>
    public abstract class JObject : IDisposable
    {
        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        #region IDisposable 成员

        public void Dispose() { }
        #endregion
    }
}
