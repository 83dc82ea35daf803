/*
 * Signs, verifies and encrypts with RSA keys supplied as PEM text. Each method parses the key
 * through PemConverter, imports the parameters into a new provider, performs one operation and
 * disposes the provider, so no key state is kept between calls. Arguments arrive as object and are
 * cast, so an argument of the wrong type throws InvalidCastException. Text is converted to UTF-8
 * bytes before hashing.
 */
using System.Security.Cryptography;
using System.Text;

namespace BRAVIDOR
{
    class RSAUtility
    {
        /// <summary>
        /// RSA签名
        /// </summary>
        /// <param name="str"></param>
        /// <param name="privateKey"></param>
        /// <returns></returns>
        public static byte[] Sign(object str, object privateKey)
        {
            RSAParameters parameters = PemConverter.ConvertFromPemPrivateKey((string)privateKey);
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(parameters);
                // SignData hashes the bytes with SHA-256 and pads with PKCS#1 v1.5, giving a
                // signature as long as the key, for example 256 bytes for a 2048-bit key.
                return rsa.SignData(Encoding.UTF8.GetBytes((string)str), "SHA256");
            }
        }
        /// <summary>
        /// 公钥加密
        /// </summary>
        /// <param name="testData"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static byte[] Encrypt(object testData, object publicKey)
        {
            RSAParameters parameters = PemConverter.ConvertFromPemPublicKey((string)publicKey);
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(parameters);
                // false selects PKCS#1 v1.5 padding, which limits the input to the key size minus
                // 11 bytes, for example 245 bytes for a 2048-bit key; longer data throws
                // CryptographicException.
                return rsa.Encrypt((byte[])testData, false);
            }
        }

        /// <summary>
        /// RSA验签
        /// </summary>
        /// <param name="str"></param>
        /// <param name="signData"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static bool Verify(object str, object signData, object publicKey)
        {
            RSAParameters parameters = PemConverter.ConvertFromPemPublicKey((string)publicKey);
            byte[] data = (byte[])signData;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(parameters);
                // A mismatched signature returns false rather than throwing.
                return rsa.VerifyData(Encoding.UTF8.GetBytes((string)str), "SHA256", data);
            }
        }
    }
}
