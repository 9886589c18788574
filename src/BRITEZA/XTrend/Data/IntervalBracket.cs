/*
 * Holds one record of an int id and two floats, filled from a byte buffer by Load and serialized
 * by ToBlob for database blob storage.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace BRITEZA.XTrend.Data
{
	/// <summary>
	/// Pack=1 keeps the three 4-byte fields back to back when marshalled, 12 bytes in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Unicode)]
	public struct IntervalBracket 
	{
		[MarshalAs(UnmanagedType.I4)]
		private Int32		id;
		[MarshalAs(UnmanagedType.R4)]
		private Single		value;
		[MarshalAs(UnmanagedType.R4)]
		private Single		rate;

		#region Properties
		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public float Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		public float Rate
		{
			get
			{
				return rate;
			}
			set
			{
				rate = value;
			}
		}
		#endregion  Properties

		/// <summary>
		/// Reads id, value and rate in that order and advances i past them, so records can be read
		/// one after another; with i = 0 they come from bytes 0-3, 4-7 and 8-11, and i ends at 12.
		/// </summary>
		public void Load(byte[] buffer, ref int i)
		{
			id = BitConverter.ToInt32 (buffer, i); i += 4;;
			value = BitConverter.ToSingle (buffer, i); i += 4;
			rate = BitConverter.ToSingle (buffer, i); i += 4;
		}

		#region ToBlob
		/// <summary>
		/// DB Blob 저장용 Format 변환
		/// </summary>
		public byte[] ToBlob() 
		{
			using (MemoryStream ms = new MemoryStream())
			{
				byte[] bytes;
				// id
				bytes = Common.GetBytes(id);
				ms.Write(bytes, 0, bytes.Length);
				// value
				bytes = Common.GetBytes(value);
				ms.Write(bytes, 0, bytes.Length);
				// rate
				bytes = Common.GetBytes(rate);
				ms.Write(bytes, 0, bytes.Length);

				// Fields are written in the same order Load reads them.
				return ms.ToArray();
			}
		}
		#endregion
	}
}
