using System;
using System.Globalization;
using System.Net.Http;
using Newtonsoft.Json;
using PelroLio.Error;
using PelroLio.Server;

namespace PelroLio
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Seconds since 1970-01-01 UTC, read from the clock on every access.
        /// </summary>
        public static long UnixTimestamp => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        /// <summary>
        /// A UTC offset as "hhmmss", with a leading "-" west of UTC: -05:00 gives "-050000".
        /// </summary>
        public static string ToOffsetString(this TimeSpan offset) => (offset < TimeSpan.Zero ? "-" : "") + offset.ToString("hhmmss");
    }

    public static class StringExtensions
    {
        /// <summary>
        /// The enum member named exactly by the text; null, blank or unknown text gives
        /// defaultValue.
        /// </summary>
        public static T ToEnum<T>(this string value, T defaultValue) where T : struct
        {
            if (!string.IsNullOrWhiteSpace(value) && Enum.TryParse(value, false, out T result) && Enum.IsDefined(typeof(T), result))
                return result;
            return defaultValue;
        }

        /// <summary>
        /// The integer the text holds. Text that is not one gives 0 when zeroOnError is set and
        /// throws FormatException otherwise.
        /// </summary>
        public static int ToInt(this string value, bool zeroOnError)
        {
            if (int.TryParse(value?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int result))
                return result;
            if (zeroOnError)
                return 0;
            throw new FormatException($"'{value}' is not an integer");
        }

        /// <summary>
        /// Joins a yyyyMMdd date and an HHmmss time (the time may be blank) into a DateTime; null
        /// when either does not parse.
        /// </summary>
        public static DateTime? ToDateTime(this string date, string time)
        {
            string text = string.IsNullOrWhiteSpace(time) ? date?.Trim() : date?.Trim() + time.Trim();
            string format = string.IsNullOrWhiteSpace(time) ? "yyyyMMdd" : "yyyyMMddHHmmss";
            if (DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result))
                return result;
            return null;
        }
    }

    public static class ExceptionExtensions
    {
        /// <summary>
        /// Turns an exception caught by a data call into a failed Outcome: a server status through
        /// DataException.FromRemoteException, then no connection, timeout, cancel and unreadable
        /// JSON, else generic.
        /// </summary>
        public static Outcome<T, DataException> ReturnDataException<T>(this Exception ex)
        {
            if (ex is RemoteException rex)
                return new Outcome<T, DataException>(DataException.FromRemoteException(rex));
            return new Outcome<T, DataException>(new DataException(Kind<DataException.Types>(ex), ex.Message, ex));
        }

        /// <summary>
        /// The same mapping as ReturnDataException, for media calls.
        /// </summary>
        public static Outcome<T, MediaException> ReturnMediaException<T>(this Exception ex)
        {
            if (ex is RemoteException rex)
                return new Outcome<T, MediaException>(MediaException.FromRemoteException(rex));
            return new Outcome<T, MediaException>(new MediaException(Kind<MediaException.Types>(ex), ex.Message, ex));
        }

        /// <summary>
        /// The error type, named alike in both error kinds, of an exception other than a server's.
        /// </summary>
        private static TTypes Kind<TTypes>(Exception ex) where TTypes : struct
        {
            string kind;
            if (ex is HttpRequestException || ex is InternetConnectionException)
                kind = "nointernet";
            else if (ex is TimeoutException)
                kind = "timedOut";
            else if (ex is OperationCanceledException)
                kind = "canceled";
            else if (ex is JsonException)
                kind = "invalidData";
            else
                kind = "generic";
            return (TTypes)Enum.Parse(typeof(TTypes), kind);
        }
    }
}
