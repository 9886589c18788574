/*
 * Encrypts strings with AES through RijndaelManaged using the Key and IV fields, turns the
 * ciphertext bytes into a string of one char per byte, and decrypts such strings back. The
 * constructors and the K setter store a pass phrase in k and then call createkey, which repeats or
 * cuts it to exactly 16 characters. jiami and jiemi build fresh streams on each call. The private
 * properties chain them over the stored m_sourcestr and m_deststr fields.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BRITEZA.RENRILIN.FS.SLNCore
{
    /// <summary>
    /// 加密类
    /// </summary>
    public class Encrypt
    {
        /// <summary>
        /// Pass phrase, brought by createkey to exactly 16 characters.
        /// </summary>
        private string k; //Key

        private byte[] Key = new byte[16]; //AES-128
        private RijndaelManaged RMCrypto = new RijndaelManaged();
        /// <summary>
        /// Sixteen bytes, matching the 128-bit AES block; every encryptor and decryptor of an
        /// instance uses it, so jiemi reads back only what jiami wrote with the same Key and IV.
        /// </summary>
        private byte[] IV = new byte[]{0x01,0x02 ,0x03 ,0x04,0x05 ,0x06 ,0x07 ,0x08,
                                                 0x09,0x10 ,0x11,0x12 ,0x13 ,0x14 ,0x15 ,0x16};


        public Encrypt()
        {
            k = "DEFAULT_KEY_PLACEHOLDER_1"; //给一默认Key

            createkey();
        }

        /// <summary>
        /// A null p throws on p.Length; an empty one is replaced by a built-in phrase.
        /// </summary>
        public Encrypt(string p)
        {
            if (p.Length < 1) p = "DEFAULT_KEY_PLACEHOLDER_2";
            k = p;

            createkey();
        }

        /// <summary>
        /// Doubling then truncating: "abcde" grows to 10, then 20 characters, and is cut to
        /// "abcdeabcdeabcdea".
        /// </summary>
        private void createkey()
        {
            while (k.Length < 16) k += k;

            if(k.Length>16) k=k.Substring(0,16);
 
            byte[] t = new byte[16];
            t = System.Text.Encoding.ASCII.GetBytes(k);
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="sourcestr">原字符串</param>
        /// <param name="deststr">加密后的字符串</param>
        /// <returns>结果</returns>
        public int jiami(string sourcestr, out string deststr)
        {
            MemoryStream ms = new MemoryStream();

            CryptoStream cs =
                new CryptoStream(ms
                , RMCrypto.CreateEncryptor(Key, IV)
                , CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cs);
            try
            {
                sw.Write(sourcestr);
                sw.Flush();
                // Flushing the writer alone leaves the last partial block buffered;
                // FlushFinalBlock pads and emits it, so with default PKCS7 padding 5 encoded bytes
                // become 16 and 16 become 32.
                cs.FlushFinalBlock();
            }
            catch
            {
                deststr = "";
                // Returns -1 with an empty string when writing or encrypting throws, otherwise 0.
                return -1;
            }

            // Writing left the position at the end, so it must be rewound before the bytes are
            // read back.
            ms.Seek(0, SeekOrigin.Begin);
            long readlen = ms.Length;
            byte[] output = new byte[readlen];
            for (int i = 0; i < readlen; i++)
            {
                output[i] = Convert.ToByte(ms.ReadByte());  
            }
            deststr = "";
            // Each byte maps to the char with the same code 0–255, so deststr is as long as the
            // ciphertext.
            for (int i = 0; i < readlen; i++)deststr += Convert.ToChar(output[i]);
            sw.Close();
            cs.Close();
            ms.Close();
            return 0;
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="deststr">要解密的字符串</param>
        /// <param name="backstr">解密了的字符串</param>
        public int jiemi(string deststr, out string backstr)
        {
            int len = deststr.Length;
            byte[] output = new byte[len];
            for (int i = 0; i < len; i++)
            {
                // Reverses the char-per-byte mapping; a char above 255 makes Convert.ToByte throw
                // outside the try, so the caller gets an exception, not -1.
                output[i] = Convert.ToByte(deststr[i]);
            }
            MemoryStream ms = new MemoryStream(output);

            CryptoStream cs =
                new CryptoStream(ms
                , RMCrypto.CreateDecryptor(Key, IV)
                , CryptoStreamMode.Read);

            StreamReader sr = new StreamReader(cs);
            try
            {
                // Decryption happens while reading; input that fails padding under this key lands
                // in the catch and returns -1.
                backstr = sr.ReadToEnd(); //可在这里解密
            }
            catch
            {
                backstr = "";
                return -1;
            }
            sr.Close();
            cs.Close();
            ms.Close();
            return 0;
        }

        /// <summary>
        /// Reads and closes the whole input reader, then returns a reader that decrypts on demand;
        /// the caller owns it and the streams under it.
        /// </summary>
        public StreamReader jiemi(StreamReader jiamistream)
        {
            string deststr = jiamistream.ReadToEnd();
            jiamistream.Close();

            int len = deststr.Length;
            byte[] output = new byte[len];
            for (int i = 0; i < len; i++)
            {
                output[i] = Convert.ToByte(deststr[i]);
            }
            MemoryStream ms = new MemoryStream(output);

            CryptoStream cs =
                new CryptoStream(ms
                , RMCrypto.CreateDecryptor(Key, IV)
                , CryptoStreamMode.Read);

            StreamReader sr = new StreamReader(cs);
            try
            {
                // EndOfStream forces a first read, so empty plaintext or an error raised there
                // yields null.
                if (!sr.EndOfStream) return sr;
            }
            catch { }
            return null;
        }

        public string K
        {
            set
            {
                // Same empty-value replacement as the constructor, then createkey runs again.
                if (value.Length < 1) value = "DEFAULT_KEY_PLACEHOLDER_3";
                k = value;

                createkey();
            }
        }

        private string deststr
        {
            set
            {
                m_deststr = value;
            }
        } private string sourcestr
        {
            set
            {
                m_sourcestr = value;
            }
        }

        private string m_sourcestr;
        private string m_deststr;

        /// <summary>
        /// Encrypts m_sourcestr, stores the result in m_deststr and returns it; the return code is
        /// dropped, so failure shows only as an empty string.
        /// </summary>
        private string JiaMiP
        {
            get
            {
                string source = m_sourcestr;
                string dest = m_deststr;
                int i = jiami(source, out dest);
                m_deststr = dest;
                return dest;
            }
        }
        /// <summary>
        /// Decrypts m_deststr, whether set through deststr or left by JiaMiP.
        /// </summary>
        private string JieMiP
        {
            get
            {
                string dest = m_deststr;
                string backstr;
                int i = jiemi(dest, out backstr);
                return backstr;
            }
        }
    }
}
