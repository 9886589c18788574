using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;


namespace BRITEZA.XTrend.FS.Core
{
	/// <summary>
	/// Encrypt 的摘要说明。 
	/// </summary>
	public class Encrypt
	{
		private string k;																								//密匙字符串
		private	string m_sourcestr;
		private string m_deststr;
		private byte[] Key = new byte[16];														//密钥, 用来加解密传输的数据
		private RijndaelManaged RMCrypto = new RijndaelManaged();						// 加解密类
		private byte[] IV = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08,					//加解密初始化变量(初始化块))
								0x09, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16 };
		public Encrypt()																								//构造函数，使用默认密匙
		{
			k="DEFAULT_KEY_1";																								//默认密匙
			createkey();
		}

		public Encrypt(string p)																					//带参数的构造函数，密匙由用户给定
		{
			// A null p throws here. An empty one is replaced, because createkey would loop forever
			// doubling an empty string.
			if(p.Length<1)p="DEFAULT_KEY_2";																	//若用户没有给，使用默认密匙
			k=p;
			createkey();
		}
		
		//------------------------------------------------------------------------
		//生成密匙
		//------------------------------------------------------------------------
		private void createkey()
		{
			while(k.Length<16)k+=k;																				//若密匙小于16位，自动加长
			// Doubling leaves 16 or more characters. For example, a 5-char key grows to 10, then
			// 20, and is cut here to its first 16.
			if(k.Length>16) k=k.Substring(0,16);												//若密匙大于16位，取头16位

			byte [] array = new Byte[16] ;                                                         
			array = System.Text.Encoding.ASCII.GetBytes(k);		//将密匙转换为字节数组
		}
		//------------------------------------------------------------------------
		//jiami(string sourcestr,out string deststr) 加密程序
		//	sourcestr:待加密明文
		//	deststr: 经过加密后的字符串
		// 返回int  0 表示成功; -1 表示失败
		//------------------------------------------------------------------------
		public int jiami(string sourcestr,out string deststr) 
		{
            // 采用默认设置
			//Create a stream for the encrypted data to pass to
			MemoryStream ms = new MemoryStream();

			//Create a stream to write encrypted data to
			CryptoStream cs = new	CryptoStream(ms,RMCrypto.CreateEncryptor(Key,IV),CryptoStreamMode.Write) ;

			StreamWriter sw= new StreamWriter(cs);

			try
			{
				//Read the contence of the string sourcestr
				sw.Write(sourcestr);
				sw.Flush();
				// FlushFinalBlock writes the padded last block. Without it ms would lack the tail
				// and could not be decrypted.
				cs.FlushFinalBlock();
			}
			catch 
			{
				deststr="";
				return -1;
			}

			//Read encrypted data back out of the stream into a byte array
			ms.Seek(0,SeekOrigin.Begin);

			long Length=ms.Length;

			byte[] ResultByte = new byte[Length];

			for (int i=0;i<Length;i++)
			{
				ResultByte[i]=Convert.ToByte(ms.ReadByte());
			}
		
			// Each ciphertext byte becomes one char in 0–255, so the string length equals the byte
			// count. jiemi reverses this with Convert.ToByte.
			deststr="";

			//Change the encrypted text to char, and then change it to string to return
			for(int i=0;i<Length;i++)
				deststr+=Convert.ToChar(ResultByte[i]);

			sw.Close();
			cs.Close();
			ms.Close();

			return 0;
		}
		
		
		//------------------------------------------------------------------------
		//jiemi(string sourcestr,out string deststr) 解密程序
		//	jiamistr:字符串,待解密密文
		//	backstr: 经过解密后的字符串
		// 返回int  0 表示成功; -1 表示失败
		//------------------------------------------------------------------------
		public int jiemi(string deststr,out string backstr) 
		{    
			// 采用默认设置

			int Length=deststr.Length;
			byte[] InputByteArray=new Byte[Length];

			int j=0;

			for(;j<Length;j++)
			{
				// Convert.ToByte throws on chars above 255, and this loop is outside the try, so
				// such input throws instead of returning -1.
				InputByteArray[j]=Convert.ToByte(deststr[j]);
			}
			//Create a stream for the encrypted data to pass to
			MemoryStream ms=new MemoryStream(InputByteArray);

			//Create a stream to read decrypted data from, the data comes 
			//ultimately from the stream "ms"
			CryptoStream cs=new CryptoStream(ms,RMCrypto.CreateDecryptor(Key,IV),
								CryptoStreamMode.Read);

			StreamReader sw=new StreamReader(cs);

			//Read decrypted data back out of the stream, and write it out
			//to the return string
			try
			{
				// A wrong key or altered ciphertext fails at padding removal here, giving -1 and
				// an empty backstr.
				backstr=sw.ReadToEnd();
			}
			catch 
			{
				backstr="";
				return -1;
			}

			sw.Close();
			cs.Close();
			ms.Close();
			return 0;
		}

		//------------------------------------------------------------------------
		//jiemi(StreamReader jiamistream) 解密程序
		//	jiamistream:解密流
		//	backstream：解密后字符流
		// 返回  StreamReader  输入流
		//------------------------------------------------------------------------
		public StreamReader jiemi(TextReader jiamistream) 
		{
			string jiamistr=jiamistream.ReadToEnd();
			// The caller's reader is closed here and cannot be read again.
			jiamistream.Close();
			// 采用默认设置
			int Length=jiamistr.Length;
			byte[] InputByteArray=new Byte[Length];

			int i=0;

			for(;i<Length;i++)
			{
				InputByteArray[i]=Convert.ToByte(jiamistr[i]);
			}
			//Create a stream for the encrypted data to pass to
			MemoryStream ms=new MemoryStream(InputByteArray);

			//Create a stream to read decrypted data from, the data comes 
			//ultimately from the stream "ms"
			CryptoStream cs=new CryptoStream(ms,RMCrypto.CreateDecryptor(Key,IV),
				CryptoStreamMode.Read);

			StreamReader sw=new StreamReader(cs);
			try
			{
				// EndOfStream forces the first decrypt read, so padding errors land in the catch.
				// Null means empty or undecryptable input. The returned reader wraps cs and ms,
				// and the caller must close it.
				if(!sw.EndOfStream)//有解密内容时返回读取流
					return sw;
			}
			catch 
			{
			}	
			return null;
		}
  
		//------------------------------------------------------------------------
		//K 提供密匙
		//------------------------------------------------------------------------
		public string K
		{
			set
			{
				// Same rule as the constructor: empty falls back to a default, null throws.
				if(value.Length<1)value="DEFAULT_KEY_3";
				k=value;
				createkey();
			}
		}

		private string deststr
		{
			set
			{
				m_deststr=value;
			}
		}

		private string sourcestr
		{
			set
			{
				m_sourcestr=value;
			}
		}
		
		private string JiaMiP
		{
			get
			{
				string sourcestr=m_sourcestr;
				string deststr=m_deststr;
				jiami(sourcestr,out deststr);
				m_deststr=deststr;
				return deststr;
			}
		}

		private string JieMiP
		{
			get
			{
				string deststr=m_deststr;
				string backstr;
				int tmpFlag=jiemi(deststr,out backstr);
				return backstr;
			}
		}
	}
}
