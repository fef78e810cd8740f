/*
 * Wraps one RSA instance that must be loaded from XML before use. The private-exponent path builds
 * and strips its padding block itself and computes it with BigInteger.ModPow on unsigned
 * big-endian bytes.
 */
using System;
using System.Numerics;
using System.Security.Cryptography;

namespace Rentarel.RgDigital.Mobile.Util.Crypto
{
    /// <summary>
    /// RSA with keys in the XML format of RSA.ToXmlString. PrivateEncryption uses the private
    /// exponent with PKCS#1 v1.5 block type 1, so PublicDecryption undoes it with the public key;
    /// PublicEncryption and PrivateDecryption are the ordinary PKCS#1 v1.5 encryption.
    /// </summary>
    public class RSAEncryption : IDisposable
    {
        private readonly RSA rsa = RSA.Create();

        public void LoadPublicFromXml(string xml) => rsa.FromXmlString(xml);

        /// <summary>
        /// PrivateEncryption needs the private parts in this XML, since ExportParameters(true)
        /// throws without them.
        /// </summary>
        public void LoadPrivateFromXml(string xml) => rsa.FromXmlString(xml);

        public byte[] PublicEncryption(byte[] data) => rsa.Encrypt(data, RSAEncryptionPadding.Pkcs1);

        public byte[] PrivateDecryption(byte[] data) => rsa.Decrypt(data, RSAEncryptionPadding.Pkcs1);

        public byte[] PrivateEncryption(byte[] data)
        {
            var key = rsa.ExportParameters(true);
            // Eleven bytes go to 00, 01, at least eight FF and the 00 separator, so a 256-byte
            // modulus takes at most 245 bytes of data.
            if (data.Length > key.Modulus.Length - 11)
                throw new CryptographicException("Dados longos demais para a chave");

            // 00 01 FF..FF 00 DATA
            var block = new byte[key.Modulus.Length];
            block[1] = 1;
            // Byte 0 stays zero from the array's creation, which keeps the block below the
            // modulus. With 256 bytes and 32 of data, FF fills 2..222, 223 stays zero and the data
            // fills 224..255.
            for (int i = 2; i < block.Length - data.Length - 1; i++)
                block[i] = 0xFF;
            data.CopyTo(block, block.Length - data.Length);
            return ModPow(block, key.D, key.Modulus);
        }

        public byte[] PublicDecryption(byte[] data)
        {
            var key = rsa.ExportParameters(false);
            var block = ModPow(data, key.Exponent, key.Modulus);
            var separator = Array.IndexOf(block, (byte)0, 2);
            if (block[0] != 0 || block[1] != 1 || separator < 0)
                throw new CryptographicException("Dados inválidos para a chave");

            return block.AsSpan(separator + 1).ToArray();
        }

        private static byte[] ModPow(byte[] value, byte[] exponent, byte[] modulus)
        {
            var result = BigInteger.ModPow(
                new BigInteger(value, true, true),
                new BigInteger(exponent, true, true),
                new BigInteger(modulus, true, true)).ToByteArray(true, true);
            // ToByteArray drops leading zeros, so the result is right-aligned in a modulus-length
            // array. Without this, block[0] in PublicDecryption would not be the leading zero.
            var padded = new byte[modulus.Length];
            result.CopyTo(padded, padded.Length - result.Length);
            return padded;
        }

        public void Dispose() => rsa.Dispose();
    }
}
