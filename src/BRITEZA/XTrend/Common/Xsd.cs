using System.IO;
using System.Xml.Serialization;

namespace BRITEZA.XTrend.Common
{
	/// <summary>
	/// XML 序列化帮助
	/// </summary>
	public static class Xsd
	{
		/// <summary>
		/// Reads an object of type T from its XML text; null or empty text gives default(T).
		/// </summary>
		public static T Deserialize<T>(string xml)
		{
			if (string.IsNullOrEmpty(xml))
			{
				return default(T);
			}
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			using (StringReader reader = new StringReader(xml))
			{
				return (T)serializer.Deserialize(reader);
			}
		}
	}
}
