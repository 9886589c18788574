/*
 * Event argument types: JEventArgs carries one value that a handler may replace to send an answer
 * back, and ResponseEventArgs adds a flag, fixed at construction, telling whether the response
 * held data.
 */
using System;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 事件数据；订阅者可改写 Data 作答（例如询问类事件的 bool）。
    /// </summary>
    public class JEventArgs<TData> : EventArgs
    {
        TData data;

        public JEventArgs(TData data)
        {
            this.data = data;
        }

        public TData Data
        {
            get { return data; }
            // Handlers write their answer into this same object, so the raiser reads it back after
            // the event returns.
            set { data = value; }
        }
    }

    /// <summary>
    /// 请求的应答数据；Usable 为 false 时服务器没有可用数据（应答码 204）。
    /// </summary>
    public class ResponseEventArgs<TData> : JEventArgs<TData>
    {
        bool usable;

        public ResponseEventArgs(TData data, bool usable) : base(data)
        {
            this.usable = usable;
        }

        public bool Usable
        {
            get { return usable; }
        }
    }
}
