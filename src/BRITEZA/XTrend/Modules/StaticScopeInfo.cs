/*
 * Holds an exchange code, an id and a symbol, which are set only by the constructor and read back
 * through get-only properties.
 */
using System.Xml.Serialization;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
	/// <summary>
	/// Being a struct, a default instance has exchange 0 and a null id and symbol.
	/// </summary>
	public struct StaticScopeInfo
	{
		byte exchange;
		string id;
		private string symbol;

		public  StaticScopeInfo(byte exchange,string id, string symbol)
		{
			this.exchange=exchange;
			this.id=id;
			this.symbol=symbol;
		}

		public byte Exchange
		{
			get
			{
				return exchange;
			}
		}

		public string Id
		{
			get
			{
				return id;
			}
		}


		public string Symbol	
		{
			get
			{
				return symbol;
			}
		}
	}
}
