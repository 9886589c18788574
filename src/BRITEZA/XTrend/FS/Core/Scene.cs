/*
 * Holds a file name, a time offset and a file content object as plain settable properties, with no
 * checks or behaviour of its own.
 */
using System;

namespace BRITEZA.XTrend.FS.Core
{
	internal class Scene
	{
		private string currentFileName;
		private int    currentOffset;
		private FileContent currentFileContent;

		public String FileName {
			get {
				return currentFileName;
			}
			set {
				currentFileName = value;
			}	
		}
		
		public Int32 TimeOffset {
			get {
				return currentOffset;
			}
			set {
				currentOffset = value;
			}
		}
		
		public FileContent FileContent {
			get {
				return currentFileContent;
			}
			set {
				currentFileContent = value;
			}	
		}

		public Scene()
		{
		}		
	}	
}
