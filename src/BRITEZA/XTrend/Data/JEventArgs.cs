/*
 * Extends the single-payload event argument types with a second generic value, Tag. Tag is fixed
 * at construction and read-only; data and the usable flag go straight to the base constructors.
 */
namespace BRITEZA.XTrend.Data
{
    public class JEventArgs<TData, TTag>:JEventArgs<TData>
    {
        TTag tag;
        public JEventArgs(TData data, TTag tag) : base(data) 
        {
            this.tag = tag;
        }
        public TTag Tag
        {
            get { return tag; }
        }
    }


    public class ResponseEventArgs<TData, TTag> : ResponseEventArgs< TData>
    {
        TTag tag;
        public ResponseEventArgs(TData data,TTag tag,bool usable) : base(data,usable)
        {
            this.tag = tag;
        }
        public TTag Tag
        {
            get { return tag; }
        }
    }
}
