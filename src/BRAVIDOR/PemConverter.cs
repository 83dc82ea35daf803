/*
 * Turns PEM text into RSAParameters. The text must be non-empty and begin with the expected
 * header. The header and footer strings are then removed, the remainder is base64-decoded into DER
 * bytes, and those bytes go to the decoder for that key form. The public and private paths differ
 * only in their marker strings and decoder.
 */
namespace BRAVIDOR
{
    using System;
    using System.Security.Cryptography;

    public partial class PemConverter
    {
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
    }
}
