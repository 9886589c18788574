/*
 * Holds a pair of network Address values, one labelled CNAEquity and one labelled IF. Both are set
 * only in the constructor and exposed through read-only properties.
 */
using BRITEZA.XTrend.Net;

namespace BRITEZA.RENRILIN.Client.Common
{
    public class QuoteAddress
    {
        private Address _CNAEquity;

        private Address _IF;  
 
        public QuoteAddress(Address _CNAEquity, Address _IF)
        {
            this._CNAEquity = _CNAEquity;
            this._IF = _IF;
        }

        public Address CNAEquity
        {
            get { return _CNAEquity; }
        }

        public Address IF
        {
            get { return _IF; }
        }
    }
}
