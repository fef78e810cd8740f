/*
 * Wraps RSA operations that use key pairs read from embedded XML resources, AES encryption
 * (Rijndael, CBC, PKCS7) with a packed key string, and the splitting of '~'-separated
 * compositions. Each RSA call opens the chosen resource, reads it fully and loads it into a fresh
 * RSAEncryption object that is disposed on return, so nothing is cached between calls. Symmetric
 * keys travel as one Base64 string that wraps the UTF-8 text "IV,Key", with each part itself in
 * Base64. GenerateSymmetricKey produces that form, and EncryptSymmetric and DecryptSymmetric
 * consume it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace Rentarel.RgDigital.Mobile.Util.Crypto
{
    public static class CryptoUtil
    {
        public const int SymmetricKeySize = 256;
        /// <summary>
        /// Decompose splits on this character into the version, the encrypted key and the encrypted
        /// message.
        /// </summary>
        public const char Separator = '~';

        /// <summary>
        /// By default this uses the private key of the validationkey pair. With usePrivateKey false
        /// it loads that pair's public XML and calls PublicEncryption, and with isPublicSafety
        /// false it switches to the validation_rgdigital pair.
        /// </summary>
        public static byte[] Encrypt(byte[] data, bool usePrivateKey = true, bool isPublicSafety = true)
        {
            using (var streamReader = usePrivateKey ? GetPrivateKeyStream(isPublicSafety) : GetPublicKeyStream(isPublicSafety))
            {
                string content = streamReader.ReadToEnd();
                using (var rsa = new RSAEncryption())
                {
                    if (usePrivateKey)
                    {
                        rsa.LoadPrivateFromXml(content);
                        return rsa.PrivateEncryption(data);
                    }
                    else
                    {
                        rsa.LoadPublicFromXml(content);
                        return rsa.PublicEncryption(data);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors Encrypt with the roles swapped. With usePublicKey true, the default, it loads
        /// the public XML and calls PublicDecryption; otherwise it loads the private XML and calls
        /// PrivateDecryption.
        /// </summary>
        public static byte[] Decrypt(byte[] data, bool usePublicKey = true, bool isPublicSafety = true)
        {
            using (var streamReader = usePublicKey ? GetPublicKeyStream(isPublicSafety) : GetPrivateKeyStream(isPublicSafety))
            {
                string content = streamReader.ReadToEnd();
                using (var rsa = new RSAEncryption())
                {
                    if (usePublicKey)
                    {
                        rsa.LoadPublicFromXml(content);
                        return rsa.PublicDecryption(data);
                    }
                    else
                    {
                        rsa.LoadPrivateFromXml(content);
                        return rsa.PrivateDecryption(data);
                    }
                }
            }
        }

        /// <summary>
        /// Resource names take the form AssemblyName.Resources.file, so the XML files must be
        /// embedded under exactly those names in the executing assembly.
        /// </summary>
        public static StreamReader GetPublicKeyStream(bool isPublicSafety) => isPublicSafety
                                                                    ? GetStreamFromResource($"{Assembly.GetExecutingAssembly().GetName().Name}.Resources.validationkey_pub.xml")
                                                                    : GetStreamFromResource($"{Assembly.GetExecutingAssembly().GetName().Name}.Resources.validation_rgdigital_pub.xml");
               

        public static StreamReader GetPrivateKeyStream(bool isPublicSafety) => isPublicSafety
                                                                    ? GetStreamFromResource($"{Assembly.GetExecutingAssembly().GetName().Name}.Resources.validationkey_priv.xml")
                                                                    : GetStreamFromResource($"{Assembly.GetExecutingAssembly().GetName().Name}.Resources.validation_rgdigital_priv.xml");

        /// <summary>
        /// GetManifestResourceStream returns null for an unknown name, and the StreamReader
        /// constructor then throws ArgumentNullException, so a missing key file fails here.
        /// </summary>
        private static StreamReader GetStreamFromResource(string resourceName) =>
            new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName));

        /// <summary>
        /// Output is Base64 of the UTF-8 text "Base64(IV),Base64(Key)". For example, a 16-byte IV
        /// (24 chars) and a 32-byte key (44 chars) make 69 chars, which become 92 Base64 chars.
        /// </summary>
        public static string GenerateSymmetricKey(int iKeySize)
        {
            using (var rijndaelManaged = new RijndaelManaged
            {
                KeySize = iKeySize,
                BlockSize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            })
            {
                // With a 128-bit block size the generated IV is always 16 bytes.
                rijndaelManaged.GenerateIV();
                string initialVector = Convert.ToBase64String(rijndaelManaged.IV);
                rijndaelManaged.GenerateKey();
                string keyValue = Convert.ToBase64String(rijndaelManaged.Key);
                // Standard Base64 never contains a comma, so the consumers' Split(',') yields
                // exactly the IV at index 0 and the key at index 1.
                string completeKey = initialVector + "," + keyValue;
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(completeKey));
            }
        }

        public static string EncryptSymmetric(string iPlainStr,
                                                string iCompleteEncodedKey,
                                                int iKeySize)
        {
            // iKeySize is applied before the IV and the key are decoded, so it must be a size the
            // algorithm accepts, or the initializer throws. The packed key is decoded twice, once
            // for each part.
            using (var rijndaelManaged = new RijndaelManaged
            {
                KeySize = iKeySize,
                BlockSize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                IV = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(iCompleteEncodedKey)).Split(',')[0]),
                Key = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(iCompleteEncodedKey)).Split(',')[1])
            })
            {
                // Plaintext is read as UTF-8, and the result is standard Base64, which can contain
                // '+', '/' and '='.
                byte[] plainTextArr = Encoding.UTF8.GetBytes(iPlainStr);
                ICryptoTransform transform = rijndaelManaged.CreateEncryptor();
                // PKCS7 always adds padding. An 8-byte input becomes one 16-byte block (24 Base64
                // chars), and a 16-byte input gains a whole extra block and becomes 32 bytes.
                byte[] encriptTextArr = transform.TransformFinalBlock(plainTextArr, 0, plainTextArr.Length);
                return Convert.ToBase64String(encriptTextArr);

            }
        }

        public static string DecryptSymmetric(string iEncryptedText,
                                                string iCompleteEncodedKey,
                                                int iKeySize)
        {
            using (var rijndaelManaged = new RijndaelManaged
            {
                KeySize = iKeySize,
                BlockSize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                IV = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(iCompleteEncodedKey)).Split(',')[0]),
                Key = Convert.FromBase64String(Encoding.UTF8.GetString(Convert.FromBase64String(iCompleteEncodedKey)).Split(',')[1])
            })
            {
                ICryptoTransform transform = rijndaelManaged.CreateDecryptor();
                // Input must be standard Base64, so URL-compatible text has to be converted back
                // first; malformed text throws FormatException.
                byte[] encrTextArr = Convert.FromBase64CharArray(iEncryptedText.ToCharArray(), 0, iEncryptedText.Length);
                byte[] returnArr = transform.TransformFinalBlock(encrTextArr, 0, encrTextArr.Length);
                // The decrypted bytes are read back as UTF-8, the same encoding EncryptSymmetric
                // used.
                return Encoding.UTF8.GetString(returnArr);

            }
        }

        /// <summary>
        /// Retorna versão, código criptografado e mensagem criptografada decompostos
        /// </summary>
        public static (int versao, string codigoCriptografado, string mensagemCriptografada) Decompose(string composition)
        {
            // Example: "2~abc~de~f" splits into four parts and yields version 2, key "abc" and
            // message "def". Any '~' after the second one is dropped, because the tail is joined
            // with no separator.
            string[] decomposition = composition.Split(Separator);
            // A composition with fewer than two '~' is rejected, and a non-numeric version makes
            // Convert.ToInt32 throw FormatException.
            if (decomposition.Length < 3) throw new ArgumentException($"'{nameof(composition)}' é inválido");
            const int VERSION_INDEX = 0;
            const int ENCRYPTED_KEY_INDEX = 1;
            const int ENCRYPTED_MESSAGE_INDEX = 2;
            string version = decomposition[VERSION_INDEX];
            int versao = Convert.ToInt32(version);
            string codigoCriptografado = decomposition[ENCRYPTED_KEY_INDEX];
            string mensagemCriptografada = string.Join("", decomposition.Where((value, index) => index >= ENCRYPTED_MESSAGE_INDEX));
            return (versao, codigoCriptografado, mensagemCriptografada);
        }
    }
}
