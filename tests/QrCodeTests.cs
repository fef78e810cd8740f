/*
 * Checks the obtemQrCode answer on the stub phone and, in CryptoTests, the helpers it rests on:
 * RSA between the issuer's and the app's keys, symmetric encryption, Decompose, the TOTP counter
 * and its windows, and URL-compatible Base64. The app must answer with the printed code and, after
 * a '|', the current time counter encrypted with the symmetric key carried inside that code.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Rentarel.RgDigital.Mobile.Util;
using Rentarel.RgDigital.Mobile.Util.Crypto;
using Xunit;

namespace RgDigital.Tests
{
    public class QrCodeTests : PhoneTest
    {
        [Fact]
        public void ObtemQrCodeAnswersTheDynamicCodeAndReusesIt()
        {
            var key = CryptoUtil.GenerateSymmetricKey(256);
            // Builds the printed code as the issuer would: the key's raw bytes are encrypted with
            // the issuer's private RSA key, made URL-compatible and joined as 256~key~MENSAGEM.
            var printed = $"256~{Base64Util.GetUrlCompatibleCode(Convert.ToBase64String(IssuerEncrypt(Convert.FromBase64String(key), false)))}~MENSAGEM";
            Start("--pref", "state=PB");
            // This counter is read before the app computes its own, so a 30-second boundary can
            // pass in between; hence counter or counter + 1 is accepted below.
            var counter = TotpUtil.GetTimeCounter(DateTime.UtcNow, 30);

            // With no code stored and none given, the callback answers empty.
            Assert.Equal("web: js window.qrCodeCallback('');", Enter(Message("obtemQrCode", "")).Trim());
            var first = Enter(Message("obtemQrCode", $"{{\"QrCodeImpresso\":\"{printed}\"}}"));
            var second = Enter(Message("obtemQrCode", ""));

            // Neither the printed code nor URL-compatible Base64 contains '|', so group 1 is the
            // printed code and group 2 is the encrypted counter.
            var answer = Regex.Match(first, @"web: js window\.qrCodeCallback\('(.*)\|(.*)'\);");
            Assert.Equal(printed, answer.Groups[1].Value);
            var decrypted = CryptoUtil.DecryptSymmetric(Base64Util.GetCodeFromUrlCompatibleFormat(answer.Groups[2].Value), key, 256);
            // ISO-8859-1 maps each character from 0 to 255 to one byte, turning the decrypted text
            // back into the counter's bytes, which are read in machine byte order.
            Assert.Contains(BitConverter.ToUInt64(Encoding.GetEncoding("ISO-8859-1").GetBytes(decrypted)), new[] { counter, counter + 1 });
            // An empty request then repeats the same answer, so the code is stored and reused.
            Assert.Contains(answer.Value, second);
            Assert.Contains(TimeSpan.FromSeconds(300), Phone.Timers);
        }

        /// <summary>Encrypts with the issuer's private key, which the app doesn't hold.</summary>
        internal static byte[] IssuerEncrypt(byte[] data, bool isPublicSafety)
        {
            using (var rsa = IssuerKey(isPublicSafety))
                return rsa.PrivateEncryption(data);
        }

        internal static RSAEncryption IssuerKey(bool isPublicSafety)
        {
            var rsa = new RSAEncryption();
            // The private keys are only in the Keys folder of the test output; isPublicSafety
            // picks which of the two pairs is used.
            rsa.LoadPrivateFromXml(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Keys", isPublicSafety ? "validationkey_priv.xml" : "validation_rgdigital_priv.xml")));
            return rsa;
        }
    }

    public class CryptoTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AppKeysAnswerTheIssuerAndHoldNoPrivateKey(bool isPublicSafety)
        {
            var data = Encoding.UTF8.GetBytes("RG Digital");

            // Data encrypted by the issuer is read with the app's key, and data encrypted by the
            // app is read with the issuer's private key, for both key pairs.
            Assert.Equal(data, CryptoUtil.Decrypt(QrCodeTests.IssuerEncrypt(data, isPublicSafety), true, isPublicSafety));
            using (var issuer = QrCodeTests.IssuerKey(isPublicSafety))
                Assert.Equal(data, issuer.PrivateDecryption(CryptoUtil.Encrypt(data, false, isPublicSafety)));
            // Asking the app for its private key stream must throw, which is how the test tells
            // that the app holds none.
            Assert.Throws<ArgumentNullException>(() => CryptoUtil.GetPrivateKeyStream(isPublicSafety));
        }

        [Fact]
        public void SymmetricKeyEncryptsAndDecrypts()
        {
            var key = CryptoUtil.GenerateSymmetricKey(CryptoUtil.SymmetricKeySize);

            var encrypted = CryptoUtil.EncryptSymmetric("mensagem", key, CryptoUtil.SymmetricKeySize);

            Assert.NotEqual("mensagem", encrypted);
            Assert.Equal("mensagem", CryptoUtil.DecryptSymmetric(encrypted, key, CryptoUtil.SymmetricKeySize));
        }

        [Fact]
        public void DecomposeSplitsTheCodeAndRefusesFewerThanThreeParts()
        {
            // Parts after the second are joined without '~', and the trailing empty part adds
            // nothing: mensagem + com + empty gives mensagemcom.
            Assert.Equal((256, "chave", "mensagemcom"), CryptoUtil.Decompose("256~chave~mensagem~com~"));
            Assert.Throws<ArgumentException>(() => CryptoUtil.Decompose("256~chave"));
        }

        [Fact]
        public void TotpEncryptThenDecryptGivesMessageAndCounterBack()
        {
            var message = Encoding.UTF8.GetBytes("mensagem");

            var encrypted = TotpUtil.Encrypt(new DateTime(2026, 12, 14, 12, 0, 45, DateTimeKind.Utc), 30, message, out var ct);

            Assert.Equal(message, TotpUtil.Decrypt(encrypted, out var decryptedCt));
            Assert.Equal(ct, decryptedCt);
        }

        [Fact]
        public void TotpValidateAcceptsOnlyTheWindowAndItsTolerance()
        {
            var ct = TotpUtil.GetTimeCounter(new DateTime(2026, 12, 14, 12, 0, 45, DateTimeKind.Utc), 30);
            var (start, end) = TotpUtil.GetTimeIntervalFromCt(ct, 30);
            var encrypted = TotpUtil.Encrypt(start, 30, new byte[] { 1, 2 }, out _);

            // The end of the window still passes with no tolerance. With 5 seconds of tolerance, 5
            // s before the start passes and 6 s before fails, as does 6 s after the end. Validate
            // takes either the encrypted bytes or the bare counter.
            Assert.True(TotpUtil.Validate(encrypted, end, 30, 0));
            Assert.True(TotpUtil.Validate(ct, start.AddSeconds(-5), 30, 5));
            Assert.False(TotpUtil.Validate(ct, start.AddSeconds(-6), 30, 5));
            Assert.False(TotpUtil.Validate(encrypted, end.AddSeconds(6), 30, 5));
        }

        [Fact]
        public void TotpRefusesMissingOrShortMessagesAndDatesBeforeTheEpoch()
        {
            Assert.Throws<ArgumentNullException>(() => TotpUtil.Decrypt(null, out _));
            Assert.Throws<ArgumentException>(() => TotpUtil.Decrypt(new byte[9], out _));
            Assert.Throws<ArgumentNullException>(() => TotpUtil.Encrypt(DateTime.UtcNow, 30, null, out _));
            Assert.Throws<ArgumentException>(() => TotpUtil.GetTimeCounter(new DateTime(1969, 12, 31), 30));
        }

        [Fact]
        public void UrlCompatibleBase64ConvertsBack()
        {
            var code = Convert.ToBase64String(new byte[] { 251, 255, 191, 62 });

            // These bytes give +/+/Pg== in standard Base64, so '+' becomes '.', '/' becomes '_'
            // and '=' becomes '-'.
            Assert.Equal("._._Pg--", Base64Util.GetUrlCompatibleCode(code));
            Assert.Equal(code, Base64Util.GetCodeFromUrlCompatibleFormat(Base64Util.GetUrlCompatibleCode(code)));
        }
    }
}
