/*
 * Downloads a resource over HTTP, buffers the whole response in memory, gunzips it and hands the
 * result to a callback. The typed GetBinaryData overload builds a query URL from the data server
 * address in Resx and the caller's options, then calls the URL overload. The URL overload fetches
 * through PGetStream with GET (empty post data) and no cookies. Streams passed to the callback are
 * disposed as soon as it returns.
 */
using System.Net;
using System.IO;
using System;
using System.IO.Compression;
namespace BRITEZA.XTrend.Common
{
	public class Canal
	{
		public enum DataType : int { Base, Info, Quote, QuickWinHis, Custom }
		public static void GetBinaryData(string url, Action<Stream> action)
		{
			if (action == null) return;
			// A null or non-MemoryStream result from PGetStream leaves this null, so action is
			// never called.
			using (MemoryStream responseStream = PGetStream(url, string.Empty, null) as MemoryStream)
			{
				if (responseStream != null)
				{
					// Rewound because PGetStream leaves the position at the end after copying the
					// response.
					responseStream.Seek(0L, SeekOrigin.Begin);
					using (GZipStream unzip = new GZipStream(responseStream, CompressionMode.Decompress))
					{
						using (MemoryStream ms = new MemoryStream())
						{
							byte[] buffer = new byte[1024];
							while (true)
							{
								int rl = unzip.Read(buffer, 0, buffer.Length);
								if (rl <= 0)
								{
									break;
								}
								ms.Write(buffer, 0, rl);
							}
							// Rewound so action reads the decompressed bytes from the start;
							// action must finish with ms before returning, since it is disposed
							// right after.
							ms.Seek(0L, SeekOrigin.Begin);
							action(ms);
						}
					}
				}
			}
		}
		private static Stream PGetStream(string url, string postData, CookieContainer cookie)
		{
			bool isPost = true;
			if (null == postData || postData.Length == 0) isPost = false;

			Stream responseStream = null;
			MemoryStream ms = null;
			HttpWebResponse response = null;
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322; .NET CLR 2.0.50727; Alexa Toolbar)";
				request.Method = isPost ? "POST" : "GET";
				request.Referer = url;
				request.ContentType = "application/x-www-form-urlencoded";
				request.KeepAlive = true;
				request.Accept = "*/*";

				if (cookie != null)
				{
					request.CookieContainer = cookie;
				}

				if (isPost)
				{
					request.ContentLength = postData.Length;
					using (StreamWriter sw = new StreamWriter(request.GetRequestStream()))
					{
						sw.Write(postData);
						sw.Close();
					}
				}

				response = (HttpWebResponse)request.GetResponse();
				if (cookie != null)
				{
					response.Cookies = cookie.GetCookies(new Uri(url));
				}
				// The body is copied into ms so the data outlives the finally block, which closes
				// the network stream and the response.
				responseStream = response.GetResponseStream();
				if (null != responseStream && responseStream.CanRead)
				{
					ms = new MemoryStream();
					byte[] buffer = new byte[1024];
					while (true)
					{
						int i = responseStream.Read(buffer, 0, buffer.Length);
						if (i <= 0)
						{
							break;
						}
						ms.Write(buffer, 0, i);
					}
				}
			}
			catch (Exception)
			{
				return responseStream;
			}
			finally
			{
				if (null != responseStream)
				{
					responseStream.Close();
				}
				if (null != response)
				{
					response.Close();
				}
			}
			// Null when the response had no readable stream.
			return ms;
		}
		public static void GetBinaryData(DataType dType, string resourceName, int limit, string field, string[] filter, string sort, Action<Stream> action)
		{
			if (action == null) return;
			// The enum name goes into the path after the data server (Resx "Canal"), e.g. Quote and
			// "600000" give ".../Quote/600000/full=4"; the options below are then joined with '&'.
			string url = string.Format("{0}{1}/{2}/full=4", Resx.GetObject<string>("Canal"), dType, resourceName);
			// Options are appended in a fixed order: field, each nonempty filter, sort, limit.
			// E.g. field "a", filter {"x=1", ""}, sort "s" and limit 20 add
			// "&field=a&filter-x=1&sort=s&limit=20"; a limit of 0 adds nothing.
			if (!string.IsNullOrEmpty(field))
			{
				url = string.Format("{0}&field={1}", url, field);
			}
			if (!(null == filter))
			{
				foreach (string f in filter)
				{
					if (!string.IsNullOrEmpty(f))
					{
						url = string.Format("{0}&filter-{1}", url, f);
					}
				}
			}
			if (!string.IsNullOrEmpty(sort))
			{
				url = string.Format("{0}&sort={1}", url, sort);
			}
			if (!(0 == limit))
			{
				url = string.Format("{0}&limit={1}", url, limit);
			}
			GetBinaryData(url, action);
		}
	}
}
