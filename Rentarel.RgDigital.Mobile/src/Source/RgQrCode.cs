/*
 * Builds a time-limited QR payload from a printed QR code. It splits the code, RSA-decrypts the
 * key segment with the rgdigital public key to recover a packed AES key, and then encrypts the
 * current 30-second time counter with that key. The dynamic code is the printed code followed by
 * TotpUtil.TotpChar and the URL-compatible ciphertext, and the model also records the window that
 * the counter covers.
 */
using System;
using Rentarel.RgDigital.Mobile.Models;
using Rentarel.RgDigital.Mobile.Util;
using Rentarel.RgDigital.Mobile.Util.Crypto;

namespace Rentarel.RgDigital.Mobile.Source
{
    public class RgQrCode
    {
        public CarteiraQrCodeModel GenerateModel(string qrCode)
        {
            var model = new CarteiraQrCodeModel() { QrCodeImpresso = qrCode };
            // Decompose throws if the code has fewer than three '~' parts or a non-numeric first
            // part, and the message part is discarded here.
            var (versao, codigoCriptografado, _) = CryptoUtil.Decompose(qrCode);
            // The segment is turned back into standard Base64 before decoding. The decrypted bytes
            // are re-encoded as Base64 because EncryptSymmetric expects its packed key in that
            // form.
            var key = Convert.ToBase64String(CryptoUtil.Decrypt(Convert.FromBase64String(Base64Util.GetCodeFromUrlCompatibleFormat(codigoCriptografado)), true, false));
            // Example: at 1,700,000,015 Unix seconds the counter is 1,700,000,015 / 30 =
            // 56,666,667, so the window runs from 1,700,000,010 to 1,700,000,040 seconds.
            var currentCt = TotpUtil.GetTimeCounter(DateTime.UtcNow, 30);
            var (dtInicial, dtFinal) = TotpUtil.GetTimeIntervalFromCt(currentCt, 30);
            model.TimeCtInicial = dtInicial;
            model.TimeCtFinal = dtFinal;
            // ISO-8859-1 maps each of the counter's eight bytes to one char. EncryptSymmetric then
            // re-encodes that text as UTF-8, where chars above 0x7F take two bytes.
            var ctEncrypted = CryptoUtil.EncryptSymmetric(System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(BitConverter.GetBytes(currentCt)), key, versao);
            var ctEncryptedB64UrlCompatible = Base64Util.GetUrlCompatibleCode(ctEncrypted);
            model.QrCodeDinamico = $"{qrCode}{TotpUtil.TotpChar}{ctEncryptedB64UrlCompatible}";
            return model;
        }

    }


}
