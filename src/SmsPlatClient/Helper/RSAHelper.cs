/*
 * Encrypts and decrypts strings with RSA and PKCS#1 v1.5 padding, using either XML-serialized keys
 * passed on each call or a key kept in a named CSP key container. CreateKeys returns a matching
 * XML key pair: the public half goes to Encrypt(publicKey, data) and the private half to
 * Decrypt(privateKey, data). The one-argument Encrypt and Decrypt instead share the container key.
 * Text is turned into bytes through the encoding property, so both sides of a round trip must use
 * the same encoding.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SmsPlatClient.Helper
{
    internal class RSAHelper
    {
        public RSAHelper()
        {
            // Encoding.Default differs by runtime and machine, so set encoding explicitly if
            // ciphertext crosses machines.
            encoding = Encoding.Default;
        }

        /// <summary>
        /// 当前 字符格式
        /// </summary>
        public Encoding encoding { get; set; }

        /// <summary>
        /// 公钥
        /// </summary>
        public string PublicKey { get; set; }

        /// <summary>
        /// 私钥
        /// </summary>
        public string PrivateKey { get; set; }

        /// <summary>
        /// Each access builds a new instance with the default encoding, so changes made through one
        /// RSA access are not seen by the next.
        /// </summary>
        public static RSAHelper RSA
        {
            get { return new RSAHelper(); }
        }

        /// <summary>
        /// 创建公钥和私钥
        /// </summary>
        /// <param name="PrivateKey">私钥</param>
        /// <param name="PublicKey">公钥</param>
        public void CreateKeys(out string PrivateKey, out string PublicKey)
        {
            try
            {
                // No key is loaded, so the provider generates a fresh random pair of its default
                // size, and every call returns a different pair.
                var provider = new RSACryptoServiceProvider();

                // true also exports the private parameters; false exports only modulus and
                // exponent.
                PrivateKey = provider.ToXmlString(true);
                PublicKey = provider.ToXmlString(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// RSA公钥格式加密
        /// </summary>
        /// <param name="publicKey">公钥</param>
        /// <param name="data">待加密的明文</param>
        public string Encrypt(string publicKey, string data)
        {
            try
            {
                //定义RSA对象
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                //加载公钥
                provider.FromXmlString(publicKey);
                Byte[] buffer = encoding.GetBytes(data);
                // PKCS#1 v1.5 padding uses 11 bytes of each block, so a 1024-bit key allows 128 -
                // 11 = 117 plaintext bytes per block.
                int keySize = provider.KeySize / 8 - 11;
                Byte[] buf1 = new Byte[keySize];
                using (MemoryStream msInput = new MemoryStream(buffer))
                using (MemoryStream msOutput = new MemoryStream())
                {
                    while (true)
                    {
                        // For 300 bytes and 117-byte blocks the reads return 117, 117 and 66, and
                        // then 0 ends the loop; empty data produces no blocks and an empty Base64
                        // string.
                        int readCount = msInput.Read(buf1, 0, keySize);
                        if (readCount <= 0)
                            break;

                        // The exact-length copy keeps a short last block from carrying leftover
                        // bytes of the previous read.
                        Byte[] temp1 = new Byte[readCount];
                        Array.Copy(buf1, 0, temp1, 0, readCount);
                        // Each block's ciphertext is exactly KeySize/8 bytes long, which the
                        // chunked Decrypt relies on to split the input again.
                        Byte[] encryptedData = provider.Encrypt(temp1, false);
                        msOutput.Write(encryptedData, 0, encryptedData.Length);
                    }
                    return Convert.ToBase64String(msOutput.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// RSA加密
        /// </summary>
        /// <param name="data">要加密的字符串数据</param>
        public string Encrypt(string data)
        {
            // A named container keeps its key across calls and runs, and a container that does not
            // exist yet gets a new key.
            CspParameters param = new CspParameters { KeyContainerName = "SmsPlatClient" };
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider(param);

            // There is no chunking here, so the data must fit in one padded block.
            Byte[] encryptedData = provider.Encrypt(encoding.GetBytes(data), false);
            return Convert.ToBase64String(encryptedData);
        }

        /// <summary>
        /// RSA私钥格式解密
        /// </summary>
        /// <param name="privateKey">私钥</param>
        /// <param name="data">解密的字符串</param>
        public string Decrypt(string privateKey, string data)
        {
            try
            {
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                provider.FromXmlString(privateKey);
                Byte[] buffer = Convert.FromBase64String(data);
                // The ciphertext is a series of full key-size blocks, so 384 bytes under a
                // 1024-bit key are read as three 128-byte blocks.
                int keySize = provider.KeySize / 8;
                Byte[] buf1 = new Byte[keySize];
                using (MemoryStream msInput = new MemoryStream(buffer))
                using (MemoryStream msOutput = new MemoryStream())
                {
                    while (true)
                    {
                        int readCount = msInput.Read(buf1, 0, keySize);
                        if (readCount <= 0)
                            break;
                        Byte[] temp1 = new Byte[readCount];
                        Array.Copy(buf1, 0, temp1, 0, readCount);
                        Byte[] rawBytes = provider.Decrypt(temp1, false);
                        msOutput.Write(rawBytes, 0, rawBytes.Length);
                    }
                    return encoding.GetString(msOutput.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// RSA解密
        /// </summary>
        /// <param name="data">要解密的数据</param>
        public string Decrypt(string data)
        {
            try
            {
                // The key comes from the named key container that Encrypt(string) uses instead of
                // a supplied XML key, so decryption only succeeds where that container is available.
                CspParameters param = new CspParameters { KeyContainerName = "SmsPlatClient" };
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider(param);
                // Any failure, including a wrong key or bad Base64, falls to the catch.
                Byte[] rawBytes = provider.Decrypt(Convert.FromBase64String(data), false);
                return encoding.GetString(rawBytes);
            }
            catch
            {
                // The caller gets the same empty string that an empty plaintext would give.
                return string.Empty;
            }
        }

    }
}
