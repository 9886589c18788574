/*
 * Reads and writes a resource file beside the executable. SaveString rewrites the file with one
 * key replaced. GetObject looks a value up by name, and Canal takes its data server address from
 * here. ImageList caches every icon stored in the file, while GetImage loads a picture from an
 * Images folder instead.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace BRITEZA.XTrend.Common
{
	public class Resx
	{
		static string resxPath = Path.Combine(Application.StartupPath, "VelneMex.resx");

		public static void SaveString(string name, string value)
		{
			Dictionary<object, object> d = new Dictionary<object, object>();
			if (File.Exists(resxPath))
			{
				using (ResXResourceReader reader = new ResXResourceReader(resxPath))
				{
					foreach (System.Collections.DictionaryEntry de in reader)
					{
						// Every entry but name is kept, so the rewrite below replaces an existing
						// key instead of adding a duplicate.
						if (!de.Key.Equals(name))
						{
							d.Add(de.Key, de.Value);
						}
					}
				}
			}
			using (ResXResourceWriter writer = new ResXResourceWriter(resxPath))
			{
				foreach (object key in d.Keys)
				{
					writer.AddResource(key.ToString(), d[key]);
				}
				writer.AddResource(name, value);
			}
		}

		private static ImageList imageList = null;

		public static ImageList ImageList
		{
			get
			{
				if (imageList == null)
				{
					imageList = new ImageList();
				}
				// Loads only while the list is empty, so a file holding no icons is read again on
				// each access.
				if (imageList.Images.Empty && File.Exists(resxPath))
				{
					using (ResXResourceReader reader = new ResXResourceReader(resxPath))
					{
						foreach (System.Collections.DictionaryEntry de in reader)
						{
							if (de.Value is Icon)
							{
								imageList.Images.Add(de.Key.ToString(), de.Value as Icon);
							}
						}
					}
				}
				return imageList;
			}
		}

		public static T GetObject<T>(string name)
		{
			if (File.Exists(resxPath))
			{
				using (ResXResourceSet reader = new ResXResourceSet(resxPath))
				{
					// The lookup ignores case; a value of another type makes the cast throw.
					return (T)reader.GetObject(name, true);
				}
			}
			return default(T);
		}

		public static Image GetImage(string imageName, string extension)
		{
			string directory = Path.Combine(Application.StartupPath, "Images");
			if (Directory.Exists(directory))
			{
				string imageFile = Path.Combine(directory, string.Format("{0}.{1}", imageName, extension));
				if (File.Exists(imageFile))
				{
					return Image.FromFile(imageFile);

				}
			}
			return null;
		}
	}
}
