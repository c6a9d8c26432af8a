/*
 * Builds an outgoing message for JSON: the text, the moment of sending in several formats, and
 * optional coordinates.
 */
using System;
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class REM_NewMessage
    {
        #region Constructors

        public REM_NewMessage()
        {
        }

        /// <summary>
        /// Same stamping as REM_MessageState, but with text instead of ID and state. For example, a
        /// local dt at 09:30:00 yields Time "093000", and Date is eight digits in year, month, day
        /// order.
        /// </summary>
        public REM_NewMessage(string message, DateTime dt, double? lat, double? lon)
        {
            Date = dt.ToString("yyyyMMdd");
            Time = dt.ToString("HHmmss");
            UtcDateTime = dt.ToUniversalTime().ToString("yyyyMMddHHmmss");
            // Offset is taken from the device's current zone, not from dt, so it may differ from
            // dt's own offset across a daylight-saving change. +02:00 gives "020000", -02:00
            // "-020000".
            UtcOffset = DateTimeOffset.Now.Offset.ToOffsetString();
            // Ticks are taken from the UTC conversion, so two devices in different zones sending
            // at the same instant get the same value.
            TimeStamp = dt.ToUniversalTime().Ticks;
            Latitude = lat;
            Longitude = lon;
            Message = message;
        }

        #endregion

        #region Properties

        [JsonProperty("testo")]
        public string Message { get; set; }

        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("time")]
        public string Time { get; set; }

        [JsonProperty("timeStamp")]
        public long TimeStamp { get; set; }

        [JsonProperty("utcTimeStamp")]
        public string UtcDateTime { get; set; }

        [JsonProperty("utcOffset")]
        public string UtcOffset { get; set; }

        [JsonProperty("latitude")]
        public double? Latitude { get; set; }

        [JsonProperty("longitude")]
        public double? Longitude { get; set; }

        #endregion
    }
}
