/*
 * Implements a TOTP-style time-step counter. Time since the Unix epoch is cut into windows of a
 * given number of seconds, and the window number is appended to a message as eight raw bytes after
 * a '|' byte. Later the counter is read back and checked against a time with some tolerance.
 * Encrypt and Decrypt only join and split bytes and apply no cipher, and Validate combines Decrypt
 * with GetTimeIntervalFromCt.
 */
using System;
using System.Text;
using Rentarel.RgDigital.Mobile.Extensions;

namespace Rentarel.RgDigital.Mobile.Util.Crypto
{
    public static class TotpUtil
    {
        const int TOTP_SIZE = 8;
        public const char TotpChar = '|';

        public static byte[] Decrypt(byte[] message, out ulong ct)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            // At least 10 bytes are required: one message byte, the separator and the eight
            // counter bytes. The separator byte itself is never checked.
            if (message.Length == 0 || message.Length <= TOTP_SIZE + 1) throw new ArgumentException($"{nameof(message)} não pode ser vazio");
            var span = message.AsSpan();
            //Obtém TOTP
            var ctSpan = span.Slice(message.Length - TOTP_SIZE);
            // BitConverter uses the machine's byte order, the same order Encrypt's GetBytes wrote
            // on that machine.
            ct = BitConverter.ToUInt64(ctSpan);

            //Obtém mensagem
            var messageSlice = span.Slice(0, message.Length - (TOTP_SIZE + TotpChar.ToString().Length));
            // Drops the separator and the counter; for example, a 13-byte input yields its first 4
            // bytes.
            return messageSlice.ToArray();
        }

        public static byte[] Encrypt(DateTime dateTime, uint duration, byte[] message, out ulong ct)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            ct = GetTimeCounter(dateTime, duration);
            var ctByteArray = BitConverter.GetBytes(ct);
            // Layout is the message, one '|' byte (a single byte in UTF-8), then the eight counter
            // bytes, so 4 message bytes give 13.
            var all = new byte[message.Length + TotpChar.ToString().Length + ctByteArray.Length];
            var separator = Encoding.UTF8.GetBytes(TotpChar.ToString())[0];
            message.CopyTo(all, 0);
            all[message.Length] = separator;
            ctByteArray.CopyTo(all, message.Length + 1);
            return all;
        }

        public static bool Validate(byte[] encryptedMessage, DateTime dateTime, uint duration, uint tolerance)
        {
            // Only the counter is used; the message content plays no part in validation.
            Decrypt(encryptedMessage, out ulong ct);
            var (dtInicial, dtFinal) = GetTimeIntervalFromCt(ct, duration);

            // dateTime is accepted from tolerance seconds before the window start to tolerance
            // seconds after its end, both inclusive. For example, ct 56,666,667 with duration 30
            // and tolerance 5 accepts 1,700,000,005 through 1,700,000,045 Unix seconds. The bounds
            // are UTC and DateTime comparison ignores Kind, so dateTime should be UTC.
            return dateTime >= dtInicial.AddSeconds(-tolerance) && dateTime <= dtFinal.AddSeconds(tolerance);
        }

        public static bool Validate(ulong currentCt, DateTime dateTime, uint duration, uint tolerance)
        {
            var (dtInicial, dtFinal) = GetTimeIntervalFromCt(currentCt, duration);

            return dateTime >= dtInicial.AddSeconds(-tolerance) && dateTime <= dtFinal.AddSeconds(tolerance);
        }

        /// <summary>
        /// Gets the start and end time of the time counter
        /// </summary>
        /// <return>tuple with min and max value respectively</return>
        public static (DateTime dtInicial, DateTime dtFinal) GetTimeIntervalFromCt(ulong ct, uint duration)
        {
            var elapsedSeconds = ct * duration;
            // The window start is counter times duration seconds after the Unix epoch, and the end
            // is one duration later.
            var  dtInicial = DateTime.UnixEpoch.AddSeconds(elapsedSeconds);
            var dtFinal = dtInicial.AddSeconds(duration);
            return (dtInicial, dtFinal);
        }

        public static ulong GetTimeCounter(DateTime dateTime, uint duration)
        {
            // Times before the epoch are rejected, so the counter is never negative.
            if (dateTime < DateTime.UnixEpoch) throw new ArgumentException($"{nameof(dateTime)} não deve ser anterior a {DateTime.UnixEpoch.ToString(DateTimeExtensions.DefaultDateFormat)}");
            var elapsedUnixSeconds = Convert.ToUInt64(dateTime.ElapsedUnixSeconds());
            // Integer division floors to the current window, and a duration of 0 throws
            // DivideByZeroException.
            return elapsedUnixSeconds / duration;
        }
    }
}
