/*
 * Checks the BRAVIDOR RSA signing, PEM parsing and both licence checks against a key pair
 * generated on each run. The registry tests use keys under HKCU named with a fresh GUID. The DER
 * helpers hand-build the PEM texts that RSAUtility, PemConverter and TrueLCS consume, and each
 * registry test deletes its subtree in finally.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using BRAVIDOR;
using Microsoft.Win32;
using Xunit;

namespace GARDEVEX.Tests
{
    public class LicensingTests
    {
        // Throwaway key pair, encoded here as X.509 SubjectPublicKeyInfo / PKCS#8 PEM.
        static byte[] Der(byte tag, params byte[][] parts)
        {
            byte[] c = parts.SelectMany(x => x).ToArray();
            // Lengths below 128 use the short form. Longer ones use 0x82 plus two big-endian
            // bytes, which covers contents up to 65535 bytes; for example, 129 bytes of content
            // become 0x82 0x00 0x81.
            byte[] len = c.Length < 128 ? new[] { (byte)c.Length } : new byte[] { 0x82, (byte)(c.Length >> 8), (byte)c.Length };
            return new[] { tag }.Concat(len).Concat(c).ToArray();
        }
        /// <summary>
        /// A leading zero keeps an INTEGER whose first byte is 0x80 or more from reading as
        /// negative.
        /// </summary>
        static byte[] Int(byte[] v) => Der(2, v[0] >= 0x80 ? new byte[] { 0 }.Concat(v).ToArray() : v);
        /// <summary>
        /// The whole base64 body goes on one line between the header and the footer.
        /// </summary>
        static string Pem(string kind, byte[] der) => $"-----BEGIN {kind} KEY-----\n{Convert.ToBase64String(der)}\n-----END {kind} KEY-----";
        static readonly byte[] Alg = Der(0x30, Der(6, new byte[] { 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 1, 1, 1 }), Der(5));
        /// <summary>
        /// A new 1024-bit key is made on every run and exported with its private parts so that Priv
        /// can be built.
        /// </summary>
        static readonly RSAParameters K = new RSACryptoServiceProvider(1024).ExportParameters(true);
        /// <summary>
        /// The public key is the algorithm sequence followed by a BIT STRING. Its first byte, 0,
        /// counts the unused bits, and the rest wraps the modulus and exponent sequence.
        /// </summary>
        static readonly byte[] PubDer = Der(0x30, Alg, Der(3, new byte[] { 0 }, Der(0x30, Int(K.Modulus), Int(K.Exponent))));
        static readonly string Pub = Pem("PUBLIC", PubDer);
        /// <summary>
        /// The private key is version 0, the algorithm sequence, then an OCTET STRING. That string
        /// holds the private key sequence, which itself starts with a version-0 integer.
        /// </summary>
        static readonly string Priv = Pem("PRIVATE", Der(0x30, Int(new byte[] { 0 }), Alg, Der(4, Der(0x30,
            new[] { new byte[] { 0 }, K.Modulus, K.Exponent, K.D, K.P, K.Q, K.DP, K.DQ, K.InverseQ }.Select(Int).ToArray()))));

        [Fact]
        public void SignThenVerify_RejectsTamperedTextOrSignature()
        {
            byte[] sig = RSAUtility.Sign("machine+project", Priv);
            Assert.True(RSAUtility.Verify("machine+project", sig, Pub));
            // Changing one letter, and then flipping one signature bit, must each make
            // verification fail.
            Assert.False(RSAUtility.Verify("machine+projecT", sig, Pub));
            sig[5] ^= 1;
            Assert.False(RSAUtility.Verify("machine+project", sig, Pub));
        }

        [Fact]
        public void BadPem_Throws()
        {
            // The expected errors, in order, are for a PRIVATE text given to the public parser, a
            // body that is not base64, DER cut to 60 bytes, and public-key DER under a PRIVATE
            // header.
            Assert.Throws<ArgumentException>(() => PemConverter.ConvertFromPemPublicKey(Priv));
            Assert.Throws<FormatException>(() => PemConverter.ConvertFromPemPublicKey("-----BEGIN PUBLIC KEY-----\n@@@@\n-----END PUBLIC KEY-----"));
            Assert.Throws<CryptographicException>(() => PemConverter.ConvertFromPemPublicKey(Pem("PUBLIC", PubDer.Take(60).ToArray())));
            Assert.Throws<CryptographicException>(() => PemConverter.ConvertFromPemPrivateKey(Pem("PRIVATE", PubDer)));
        }

        [Fact]
        public void Trial_FreshIsValid_ExpiredOrClockBackIsRefused()
        {
            // A fresh name keeps registry values from earlier runs apart; the trial's values sit
            // under its KDF subkey.
            string name = "LcsTest" + Guid.NewGuid().ToString("N"), key = @"Software\" + name + @"\KDF";
            try
            {
                TrialLCS trial = new TrialLCS(name, "2013/1/1", "2013/12/30", "/SPM:", "/EPM:");
                int days = 0;
                Assert.True(trial.IsTryLicense(ref days));
                // 363 is the span from 2013/1/1 to 2013/12/30.
                Assert.Equal(363, days);
                // Overwrites the "/SPM:" value, the name passed to the constructor, with a date
                // far in the past and later with one far in the future. Both dates are refused.
                Registry.CurrentUser.CreateSubKey(key).SetValue("/SPM:", "2000-01-01");
                Assert.False(trial.IsTryLicense(ref days));
                Assert.True(days <= 0);
                Registry.CurrentUser.CreateSubKey(key).SetValue("/SPM:", "2999-01-01");
                Assert.False(trial.IsTryLicense(ref days));
            }
            finally { Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + name, false); }
        }

        [Fact]
        public void TrueLCS_IsActiveOnlyWithValidStoredSignature()
        {
            string name = "LcsTest" + Guid.NewGuid().ToString("N");
            try
            {
                TrueLCS lcs = new TrueLCS(Pub, name);
                // No License value, an unreadable one, and a valid signature over other text all
                // leave it inactive. Only a signature over GetMachine() plus the name activates
                // it.
                Assert.False(lcs.IsActive());
                Registry.CurrentUser.CreateSubKey(@"Software\" + name).SetValue("License", "not base64!");
                Assert.False(lcs.IsActive());
                Registry.CurrentUser.CreateSubKey(@"Software\" + name).SetValue("License", Convert.ToBase64String(RSAUtility.Sign("other", Priv)));
                Assert.False(lcs.IsActive());
                Registry.CurrentUser.CreateSubKey(@"Software\" + name).SetValue("License", Convert.ToBase64String(RSAUtility.Sign(lcs.GetMachine() + name, Priv)));
                Assert.True(lcs.IsActive());
            }
            finally { Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + name, false); }
        }
    }
}
