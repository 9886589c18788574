/*
 * Drives an embedded WebBrowser for a client. It logs in by navigating to a URL that carries the
 * user name and an RSA-encrypted, comma-joined credential string, and it forwards ShiftK, Fold and
 * Unfold commands to page script. The constructor installs a WndExternal object as the browser's
 * scripting object, so page script can ask for the machine's network adapter MAC address encrypted
 * under a public key the page supplies. Both encryption paths go through the nested
 * SignatureProvider. It cuts UTF-16 text into fixed-size blocks read through the nested
 * ByteArrayStream and joins the Base64 ciphertext of each block with a '>' separator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace BRITEZA.XTrend.Client
{
    public class DTJCHelper
    {
        /// <summary>
        /// Set once in the constructor; Login and every command method act on this browser's
        /// current document.
        /// </summary>
        private WebBrowser m_WebBrowser;

        public DTJCHelper(WebBrowser webBrowser)
        {
            m_WebBrowser = webBrowser;
            // WebBrowser.ObjectForScripting only accepts a COM-visible object, which is why
            // WndExternal carries ComVisible(true); page script reaches it as window.external.
            m_WebBrowser.ObjectForScripting = new WndExternal();
        }

        internal void Login(string url, string userName, string password, string productID)
        {
            // Base64 CSP blob passed only as the public key, so the provider built from it can
            // encrypt but cannot sign or decrypt.
            string publicKey =
                "BgIAAACkAABSU0ExAAQAAAEAAQCN2IZffuMLnNfU6ZQqxcQVK8LuyHQIkNprwXOWtiqVx+/oytijcMw1SJtOozaRPo/v4WNaNEAIgYkHScwZ34PcXaK21zxVT4V2Ur9Jk79lzIsJ5J36ab1k06mgqU1IE3XHomF9VE8a24WtcEy28yzknhn6A2pt8v4ZEDgdPqq2oA==";

            // With a null private key the constructor skips its sign-and-verify key check.
            SignatureProvider provider = new SignatureProvider(null,publicKey);

            // Builds "userName,password,productID,guid"; a new Guid on every call makes each
            // encrypted value differ even for identical credentials. Example: "abc", "pw", "p1"
            // give 10 characters plus a 36-character Guid, 46 characters or 92 UTF-16 bytes, which
            // fits in one encryption block.
            StringBuilder loginValue = new StringBuilder();

            loginValue.Append(userName);
            loginValue.Append(",");
            loginValue.Append(password);
            loginValue.Append(",");
            loginValue.Append(productID);
            loginValue.Append(",");
            loginValue.Append(Guid.NewGuid());

            // The user name goes in clear as username and the ciphertext as sid; both are
            // URL-encoded because Base64 and the separator use characters such as '+', '/', '='
            // and '>' that cannot stand raw in a query string.
            m_WebBrowser.Navigate(
                url + "?username=" + 
                System.Web.HttpUtility.UrlEncode(userName) + 
                "&sid=" +
                System.Web.HttpUtility.UrlEncode(provider.Encrypt(loginValue.ToString())));
        }

        /// <summary>
        /// Returns the 16-byte MD5 digest of the string's UTF-8 bytes.
        /// </summary>
        private byte[] ComputeHash(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] pwdhash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));

                md5.Clear();

                return pwdhash;
            }
        }

        /// <summary>
        /// Sends the command two ways in turn: first through a page function WinModuleInvoke with
        /// the argument "ToWinform", then by calling a page function ShiftK directly. Each call has
        /// its own empty catch, so a failure in the first (for instance no document loaded) does
        /// not stop the second, and no error reaches the caller.
        /// </summary>
        internal void ShiftK()
        {
            try
            {
                m_WebBrowser.Document.InvokeScript("WinModuleInvoke", new object[] { "ToWinform" });
            }
            catch { }
            try
            {
                m_WebBrowser.Document.InvokeScript("ShiftK");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same two-step pattern as ShiftK, passing "Fold" to WinModuleInvoke and then calling Fold
        /// itself, with all exceptions swallowed.
        /// </summary>
        internal void Fold()
        {
            try
            {
                m_WebBrowser.Document.InvokeScript("WinModuleInvoke", new object[] { "Fold" });
            }
            catch { }
            try
            {
                m_WebBrowser.Document.InvokeScript("Fold");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same two-step pattern as ShiftK, passing "Unfold" to WinModuleInvoke and then calling
        /// Unfold itself, with all exceptions swallowed.
        /// </summary>
        internal void Unfold()
        {
            try
            {
                m_WebBrowser.Document.InvokeScript("WinModuleInvoke", new object[] { "Unfold" });
            }
            catch { }
            try
            {
                m_WebBrowser.Document.InvokeScript("Unfold");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reached from page script as window.external; ComVisible makes its public methods
        /// callable from script, and the FullTrust demand requires callers to hold full trust under
        /// code access security.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        public class WndExternal
        {           
            /// <summary>
            /// Returns the chosen MAC address encrypted under the Base64 CSP public key that the
            /// page passes in, as Base64 blocks joined by '&gt;'. It returns null if the key cannot
            /// be decoded or imported. A 17-character MAC such as "00:00:00:00:00:00" is 34 UTF-16
            /// bytes, so the result is a single block.
            /// </summary>
            public string GetClientUniqueID(string pubKey)
            {
                SignatureProvider provider = new SignatureProvider(null, pubKey);

                string mac = GetNetCardMacAddress();

                mac = provider.Encrypt(mac);

                return mac;
            }
                        
            /// <summary>
            /// Queries WMI Win32_NetworkAdapterConfiguration and returns the MAC of the first
            /// IP-enabled adapter. If no adapter is IP-enabled, it keeps the last adapter that
            /// reported a MAC. If none reported one, or the query throws before any was found, it
            /// returns 00:00:00:00:00:00.
            /// </summary>
            private string GetNetCardMacAddress()
            {
                System.Management.ManagementClass mc = null;
                System.Management.ManagementObjectCollection moc = null;

                string macAddress = "";
                try
                {
                    mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");

                    moc = mc.GetInstances();

                    foreach (System.Management.ManagementObject mo in moc)
                    {
                        // Appending "" turns a missing (null) property into an empty string, so
                        // adapters without a MAC are skipped.
                        string tmpMacAddress = mo["MacAddress"] + "";
                        if (tmpMacAddress == "")
                            continue;

                        // Stored before the IPEnabled test so that, when no adapter has IP
                        // enabled, the last adapter seen with a MAC is still returned.
                        macAddress = tmpMacAddress;

                        // The type check guards the cast when the property is null or not a
                        // boolean.
                        if (mo["IPEnabled"] is bool && (bool)mo["IPEnabled"])
                        {
                            break;
                        }
                    }
                }
                catch { }
                finally
                {
                    // Runs even after a swallowed exception, so callers never receive an empty
                    // string.
                    if (macAddress == "")
                        macAddress = "00:00:00:00:00:00";
                }

                return macAddress;
            }
        }

        /// <summary>
        /// In-memory stream over a private copy of a byte array. Position is kept within 0..Length,
        /// Read and Write trim counts to what fits, and Write grows the array on demand; Encrypt
        /// uses it to cut plaintext into blocks.
        /// </summary>
        private class ByteArrayStream : System.IO.Stream
        {
            private byte[] m_Array;
            private long m_Position;

            #region 构造函数

            public ByteArrayStream(byte[] array)
            {
                // A null array gives an empty stream; otherwise the bytes are copied, so writes
                // through the stream leave the caller's array untouched.
                m_Array = new byte[array == null ? 0 : array.LongLength];

                if (array != null)
                    array.CopyTo(m_Array, 0);
            }

            #endregion 构造函数

            #region 公开方法

            /// <summary>
            /// Drops the buffer, so Length reports 0 afterwards.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);

                m_Array = null;

                m_Position = 0;
            }

            /// <summary>
            /// Same reset as Dispose: the buffer is released and Length then reads 0.
            /// </summary>
            public override void Close()
            {
                base.Close();

                m_Array = null;

                m_Position = 0;
            }



            // Discussion:
            //     Gets a value indicating whether the current stream supports reading.
            //
            // Returns:
            //     true if the stream supports reading; otherwise, false.
            public override bool CanRead
            {
                get
                {
                    return true;
                }
            }

            //
            // Summary:
            //     Gets a value indicating whether the current stream supports seeking.
            //
            // Returns:
            //     true if the stream supports seeking; otherwise, false.
            public override bool CanSeek
            {
                get
                {
                    return true;
                }
            }
            //
            // Summary:
            //     Gets a value indicating whether the current stream supports writing.
            //
            // Returns:
            //     true if the stream supports writing; otherwise, false.
            public override bool CanWrite
            {
                get
                {
                    return true;
                }
            }

            // Summary:
            //     Gets the length in bytes of the stream.
            //
            // Returns:
            //     A long value representing the length of the stream in bytes.
            public override long Length
            {
                get
                {
                    return m_Array == null ? 0 : m_Array.LongLength;
                }
            }

            //
            // Summary:
            //     Gets or sets the position within the current stream.
            //
            // Returns:
            //     The current position within the stream.
            public override long Position
            {
                get
                {
                    // The getter clamps as well, because Seek and Read/Write assign m_Position
                    // without going through the setter.
                    if (m_Position < 0)
                        return 0;
                    else if (m_Position > this.Length)
                        return this.Length;
                    else return m_Position;
                }
                set
                {
                    // Clamps into 0..Length: with Length 10, setting 15 stores 10 and setting -3
                    // stores 0.
                    if (value < 0)
                    {
                        m_Position = 0;
                    }
                    else if (value > this.Length)
                    {
                        m_Position = this.Length;
                    }
                    else
                    {
                        m_Position = value;
                    }
                }
            }

            //
            // Summary:
            //     Reads a block of bytes from the stream and writes the data in a given buffer.
            //
            // Parameters:
            //   buffer:
            //     When this method returns, contains the specified byte array with the values
            //     between offset and (offset + count - 1) replaced by the bytes read from the
            //     current source.
            //
            //   offset:
            //     The byte offset in buffer at which to begin storing the data read from the
            //     current stream.
            //
            //   count:
            //     The maximum number of bytes to be read from the current stream.
            //
            // Returns:
            //     The total number of bytes read into the buffer. This can be less than the
            //     number of bytes requested if that many bytes are not currently available,
            //     or zero (0) if the end of the stream has been reached.
            public override int Read(byte[] buffer, int offset, int count)
            {
                // An empty buffer always fails the offset check below, even when count is 0.
                if (buffer == null)
                    throw new Exception("Null buffer");

                if (offset < 0 || offset >= buffer.LongLength)
                    throw new Exception("Invalid offset");

                long pos = this.Position;
                long len = this.Length;

                // Example: Length 10, Position 8, count 5, a 100-byte buffer at offset 0. cnt is
                // 2, so count becomes 2; the buffer-space limit of 100 leaves it at 2, and
                // Position ends at 10.
                long cnt = len - pos;

                count = count < cnt ? count : (int)cnt;

                cnt = buffer.LongLength - offset;

                count = count < cnt ? count : (int)cnt;

                // A negative requested count ends up reading zero bytes.
                count = count < 0 ? 0 : count;

                for (int i = 0; i < count; i++)
                {
                    buffer[offset + i] = m_Array[pos + i];
                }

                pos += count;

                m_Position = pos;

                return count;
            }

            //
            // Summary:
            //     Writes a block of bytes to the current stream using data read from a buffer.
            //
            // Parameters:
            //   buffer:
            //     The buffer to write data from.
            //
            //   offset:
            //     The zero-based byte offset in buffer at which to begin copying bytes to the
            //     current stream.
            //
            //   count:
            //     The number of bytes to be written to the current stream.
            public override void Write(byte[] buffer, int offset, int count)
            {
                if (buffer == null)
                    throw new Exception("Null buffer");

                if (offset < 0 || offset >= buffer.LongLength)
                    throw new Exception("Invalid offset");

                long pos = this.Position;
                long len = this.Length;

                long cnt = buffer.LongLength - offset;

                count = count < cnt ? count : (int)cnt;

                count = count < 0 ? 0 : count;

                // Writing past the end reallocates the array to exactly pos + count bytes and
                // copies the old contents. With Position 8 and Length 10, writing 5 bytes yields
                // Length 13; a write that fits overwrites in place and never shrinks the array.
                if (count + pos > len)
                {
                    byte[] array = new byte[count + pos];

                    m_Array.CopyTo(array, 0);

                    m_Array = array;
                }

                for (int i = 0; i < count; i++)
                {
                    m_Array[pos + i] = buffer[offset + i];
                }

                pos += count;

                m_Position = pos;
            }

            /// <summary>
            /// Always allocates a new array of the requested size: a shorter length keeps the first
            /// value bytes, a longer one keeps all old bytes followed by zeros. m_Position is left
            /// as is, but reading Position clamps it to the new Length.
            /// </summary>
            public override void SetLength(long value)
            {
                long len = this.Length;

                byte[] array = new byte[value];

                if (value < len)
                {
                    for (int i = 0; i < value; i++)
                    {
                        array[i] = m_Array[i];
                    }
                }
                else
                {
                    if (m_Array != null)
                        m_Array.CopyTo(array, 0);
                }

                m_Array = array;
            }

            public override void Flush()
            {
                throw new Exception("The method or operation is not implemented.");
            }

            //
            // Summary:
            //     Sets the position within the current stream.
            //
            // Parameters:
            //   offset:
            //     A byte offset relative to the origin parameter.
            //
            //   origin:
            //     A value of type System.IO.SeekOrigin indicating the reference point used to
            //     obtain the new position.
            //
            // Returns:
            //     The new position within the current stream.
            public override long Seek(long offset, System.IO.SeekOrigin origin)
            {
                switch (origin)
                {
                    case System.IO.SeekOrigin.Current:
                    case System.IO.SeekOrigin.End:
                        m_Position = this.Position + offset;
                        return this.Position;
                    default:
                        // The raw offset is stored, and the Position getter used for the return
                        // value clamps it into 0..Length.
                        m_Position = offset;
                        return this.Position;
                }
            }

            #endregion 公开方法
        }

        /// <summary>
        /// Holds an RSA key pair as Base64 CSP blobs and does SHA1 signing, verification and
        /// block-wise RSA encryption of UTF-16 text. Every operation imports its key into a new
        /// RSACryptoServiceProvider and reports failure by returning null or false rather than
        /// throwing.
        /// </summary>
        private sealed class SignatureProvider : IDisposable
        {
            private string m_PrivateKey;
            private string m_PublicKey;

            #region 属性

            public string PrivateKey
            {
                get
                {
                    return m_PrivateKey;
                }
            }

            public string PublicKey
            {
                get
                {
                    return m_PublicKey;
                }
            }

            #endregion 属性

            #region 构造函数

            /// <summary>
            /// Used by NewInstance, which fills both keys itself.
            /// </summary>
            private SignatureProvider()
            {
            }

            public SignatureProvider(string privateKey, string publicKey)
            {
                m_PrivateKey = privateKey;
                m_PublicKey = publicKey;

                // When both keys are given, it signs "Test" with the private key and verifies with
                // the public key to check that they belong together. SignData returns null on
                // error and VerifySignature then returns false, so an unreadable private key also
                // ends in "Unmatched keys".
                if (m_PrivateKey != null && m_PublicKey != null)
                {
                    if (!VerifySignature("Test", SignData("Test")))
                        throw new Exception("Unmatched keys");
                }
            }

            #endregion 构造函数

            /// <summary>
            /// Generates a fresh key pair at the provider's default size and stores the private
            /// (true) and public-only (false) CSP blobs as Base64.
            /// </summary>
            public static SignatureProvider NewInstance()
            {
                SignatureProvider provider = new SignatureProvider();

                RSACryptoServiceProvider cp = new RSACryptoServiceProvider();

                provider.m_PrivateKey = Convert.ToBase64String(cp.ExportCspBlob(true));
                provider.m_PublicKey = Convert.ToBase64String(cp.ExportCspBlob(false));

                return provider;
            }

            #region IDisposable 成员

            ~SignatureProvider()
            {
                this.Dispose();
            }

            /// <summary>
            /// Only clears the key strings; later calls then fail inside their try blocks and
            /// return null or false.
            /// </summary>
            public void Dispose()
            {
                m_PrivateKey = null;
                m_PublicKey = null;
            }

            #endregion IDisposable 成员

            /// <summary>
            /// 签名
            /// </summary>
            /// <param name="data"></param>
            /// <returns>如果出错，返回null</returns>
            public string SignData(string data)
            {
                try
                {

                    // UnicodeEncoding.GetBytes yields UTF-16 little-endian bytes without a
                    // byte-order mark, two bytes per character here.
                    UnicodeEncoding ByteConverter = new UnicodeEncoding();

                    byte[] dataBytes = ByteConverter.GetBytes(data);

                    RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

                    rsa.ImportCspBlob(Convert.FromBase64String(m_PrivateKey));

                    // PKCS#1 v1.5 signature over the SHA1 hash of the UTF-16 bytes, returned as
                    // Base64.
                    byte[] sign = rsa.SignData(dataBytes, new SHA1CryptoServiceProvider());

                    return Convert.ToBase64String(sign);
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// 签名验证
            /// </summary>
            /// <param name="data"></param>
            /// <param name="signedData"></param>
            /// <returns>如果出错，返回false</returns>
            public bool VerifySignature(string data, string signedData)
            {
                try
                {
                    // A null signature (what SignData returns on error) or bad Base64 throws here
                    // and becomes false.
                    byte[] OriginalData = Convert.FromBase64String(signedData);

                    UnicodeEncoding ByteConverter = new UnicodeEncoding();

                    byte[] signedBytes = ByteConverter.GetBytes(data);

                    RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

                    rsa.ImportCspBlob(Convert.FromBase64String(m_PublicKey));

                    return rsa.VerifyData(signedBytes, new SHA1CryptoServiceProvider(), OriginalData);
                }
                catch
                {
                    return false;
                }
            }

            #region 加密算法

            /// <summary>
            /// 加密方法
            /// </summary>
            /// <param name="data">字符串</param>
            /// <returns>如果出错，返回null</returns>
            public string Encrypt(string data)
            {
                try
                {
                    UnicodeEncoding byteConverter = new UnicodeEncoding();

                    byte[] dataBytes = byteConverter.GetBytes(data);

                    RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

                    byte[] bytes = Convert.FromBase64String(m_PublicKey);

                    rsa.ImportCspBlob(bytes);

                    // Plaintext is cut into 116-byte blocks, each encrypted on its own with PKCS#1
                    // v1.5 padding (the false argument turns OAEP off).
                    int blockLen = 116;

                    // Ceiling division: 300 bytes give (300 + 115) / 116 = 3 blocks, so the loop
                    // reads two full blocks (232 bytes) and the tail step reads the remaining 68;
                    // exactly 232 bytes give 2 blocks, both full.
                    int arraycnt = (dataBytes.Length + blockLen - 1) / blockLen;

                    ByteArrayStream stream = new ByteArrayStream(dataBytes);

                    byte[] encryptedBytes;

                    string encryptedData = "";

                    for (int i = 0; i < arraycnt - 1; i++)
                    {
                        encryptedBytes = new byte[blockLen];

                        stream.Read(encryptedBytes, 0, encryptedBytes.Length);

                        // Blocks are joined with m_Splitter; '>' never occurs in Base64 output, so
                        // Decrypt can split on it without ambiguity.
                        encryptedData += Convert.ToBase64String(rsa.Encrypt(encryptedBytes, false))
                            + m_Splitter;
                    }

                    // The tail block is sized from what is left in the stream. For empty input
                    // arraycnt is 0, this buffer has zero length, Read rejects offset 0, and
                    // Encrypt returns null.
                    encryptedBytes = new byte[stream.Length - stream.Position];

                    stream.Read(encryptedBytes, 0, encryptedBytes.Length);

                    encryptedData +=
                        Convert.ToBase64String(rsa.Encrypt(encryptedBytes, false));

                    return encryptedData;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// 解密方法
            /// </summary>
            /// <param name="encryptedData">字符串</param>
            /// <returns>如果出错，返回null</returns>
            public string Decrypt(string encryptedData)
            {
                try
                {
                    string data = "";

                    // Each piece is decoded and decrypted separately and its text appended.
                    // Reassembly works because blocks hold an even number of bytes, so no two-byte
                    // UTF-16 unit straddles two blocks.
                    string[] dataArray = encryptedData.Split(m_Splitter);

                    foreach (string item in dataArray)
                    {
                        byte[] array = Convert.FromBase64String(item);

                        RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

                        // The private key is re-imported for every block; a provider built with
                        // only a public key throws here and Decrypt returns null.
                        byte[] bytes = Convert.FromBase64String(m_PrivateKey);

                        rsa.ImportCspBlob(bytes);

                        UnicodeEncoding byteConverter = new UnicodeEncoding();

                        data += byteConverter.GetString(rsa.Decrypt(array, false));
                    }

                    return data;
                }
                catch
                {
                    return null;
                }
            }

            #endregion 加密算法

            /// <summary>
            /// Shared by Encrypt and Decrypt; changing it means ciphertext produced with the old
            /// separator no longer splits correctly.
            /// </summary>
            private static char m_Splitter = '>';
        }
    }
}
