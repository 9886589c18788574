/*
 * Wraps the Windows data-protection API. The chosen Store decides whether data can be decrypted
 * only by the same user or by any account on the same machine. Decrypt must be given the same
 * optional entropy that Encrypt used.
 */
using System;
using System.Security.Cryptography;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 用操作系统的数据保护（DPAPI）加解密；Store 决定密钥属于当前用户还是本机。
    /// </summary>
    public class DataProtector
    {
        public enum Store
        {
            USE_MACHINE_STORE = 1,
            USE_USER_STORE
        }

        private Store store;

        public DataProtector(Store store)
        {
            this.store = store;
        }

        private DataProtectionScope Scope
        {
            // Only USE_MACHINE_STORE maps to the machine scope; USE_USER_STORE and any other value
            // map to the current user.
            get { return store == Store.USE_MACHINE_STORE ? DataProtectionScope.LocalMachine : DataProtectionScope.CurrentUser; }
        }

        public byte[] Encrypt(byte[] plainText, byte[] optionalEntropy)
        {
            // The same optionalEntropy must be passed to Decrypt, or decryption fails.
            return ProtectedData.Protect(plainText, optionalEntropy, Scope);
        }

        /// <summary>
        /// 解不开（数据被改或附加值不同）时为 null
        /// </summary>
        public byte[] Decrypt(byte[] cipherText, byte[] optionalEntropy)
        {
            try
            {
                // Only CryptographicException is turned into null; other exceptions still
                // propagate.
                return ProtectedData.Unprotect(cipherText, optionalEntropy, Scope);
            }
            catch (CryptographicException)
            {
                return null;
            }
        }
    }
}
