/*
 * Turns PEM text into RSAParameters. The text must be non-empty and begin with the expected
 * header. The header and footer strings are then removed, the remainder is base64-decoded into DER
 * bytes, and those bytes go to the decoder for that key form. The public and private paths differ
 * only in their marker strings and decoder.
 */
namespace BRAVIDOR
{
    using System;
    using System.Linq;
    using System.Security.Cryptography;

    public partial class PemConverter
    {
        const string pemPublicHeader = "-----BEGIN PUBLIC KEY-----";
        const string pemPublicFooter = "-----END PUBLIC KEY-----";
        const string pemPrivateHeader = "-----BEGIN PRIVATE KEY-----";
        const string pemPrivateFooter = "-----END PRIVATE KEY-----";
        static readonly byte[] rsaOid = { 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01 };

        public static RSAParameters ConvertFromPemPublicKey(string pemFileConent)
        {
            // Null and empty input both raise ArgumentNullException.
            if (string.IsNullOrEmpty(pemFileConent))
            {
                throw new ArgumentNullException(nameof(pemFileConent), $"{nameof(pemFileConent)} cannot be null or empty.");
            }

            // StartsWith here is culture-sensitive, and any leading whitespace before the header
            // fails this check.
            if (!pemFileConent.StartsWith(pemPublicHeader))
            {
                throw new ArgumentException($"{nameof(pemFileConent)} is not a valid PEM file content for a public key.", nameof(pemFileConent));
            }

            // Replace removes every occurrence of each marker, not only the first and last.
            string pemPublicKey = pemFileConent.Replace(pemPublicHeader, string.Empty).Replace(pemPublicFooter, string.Empty);
            // FromBase64CharArray ignores the line breaks between base64 lines, but any other
            // non-base64 text raises FormatException.
            byte[] derPublicKey = Convert.FromBase64CharArray(pemPublicKey.ToCharArray(), 0, pemPublicKey.Length);
            return DecodeX509PublicKey(derPublicKey);
        }

        public static RSAParameters ConvertFromPemPrivateKey(string pemFileConent)
        {
            if (string.IsNullOrEmpty(pemFileConent))
            {
                throw new ArgumentNullException(nameof(pemFileConent), $"{nameof(pemFileConent)} cannot be null or empty.");
            }

            if (!pemFileConent.StartsWith(pemPrivateHeader))
            {
                throw new ArgumentException($"{nameof(pemFileConent)} is not a valid PEM file content for a private key.", nameof(pemFileConent));
            }

            string pemPrivateKey = pemFileConent.Replace(pemPrivateHeader, string.Empty).Replace(pemPrivateFooter, string.Empty);
            byte[] derPrivateKey = Convert.FromBase64CharArray(pemPrivateKey.ToCharArray(), 0, pemPrivateKey.Length);
            return DecodePrivateKeyInfo(derPrivateKey);
        }

        // SubjectPublicKeyInfo: SEQUENCE { AlgorithmIdentifier, BIT STRING { RSAPublicKey { n, e } } }
        static RSAParameters DecodeX509PublicKey(byte[] der)
        {
            int p = 0;
            Read(der, ref p, 0x30);
            ReadRsaAlgorithm(der, ref p);
            if (Read(der, ref p, 0x03) < 1 || der[p++] != 0) throw new CryptographicException("Bad DER.");
            Read(der, ref p, 0x30);
            return new RSAParameters { Modulus = Int(der, ref p), Exponent = Int(der, ref p) };
        }

        // PKCS#8 PrivateKeyInfo: SEQUENCE { version, AlgorithmIdentifier, OCTET STRING { RSAPrivateKey } }
        static RSAParameters DecodePrivateKeyInfo(byte[] der)
        {
            int p = 0;
            Read(der, ref p, 0x30);
            Int(der, ref p);
            ReadRsaAlgorithm(der, ref p);
            Read(der, ref p, 0x04);
            Read(der, ref p, 0x30);
            Int(der, ref p);
            RSAParameters r = new RSAParameters { Modulus = Int(der, ref p), Exponent = Int(der, ref p) };
            // CAPI wants D as long as the modulus and the CRT values half as long.
            int h = (r.Modulus.Length + 1) / 2;
            r.D = Int(der, ref p, r.Modulus.Length);
            r.P = Int(der, ref p, h);
            r.Q = Int(der, ref p, h);
            r.DP = Int(der, ref p, h);
            r.DQ = Int(der, ref p, h);
            r.InverseQ = Int(der, ref p, h);
            return r;
        }

        static void ReadRsaAlgorithm(byte[] d, ref int p)
        {
            int end = Read(d, ref p, 0x30) + p;
            int n = Read(d, ref p, 0x06);
            if (!d.Skip(p).Take(n).SequenceEqual(rsaOid)) throw new CryptographicException("Not an RSA key.");
            p = end;
        }

        // Reads a tag and its definite length; returns the length and leaves p at the content.
        static int Read(byte[] d, ref int p, byte tag)
        {
            if (p + 2 > d.Length || d[p++] != tag) throw new CryptographicException("Bad DER.");
            int n = d[p++], k = n > 0x80 ? n - 0x80 : 0;
            if (n == 0x80 || k > 3 || p + k > d.Length) throw new CryptographicException("Bad DER.");
            for (n = k > 0 ? 0 : n; k-- > 0;) n = n << 8 | d[p++];
            if (n > d.Length - p) throw new CryptographicException("Bad DER.");
            return n;
        }

        // Reads an INTEGER without its leading zeros, left-padded with zeros to size.
        static byte[] Int(byte[] d, ref int p, int size = 0)
        {
            int n = Read(d, ref p, 0x02), s = p;
            p += n;
            for (; n > 1 && d[s] == 0; n--) s++;
            byte[] r = new byte[Math.Max(n, size)];
            Array.Copy(d, s, r, r.Length - n, n);
            return r;
        }
    }
}
