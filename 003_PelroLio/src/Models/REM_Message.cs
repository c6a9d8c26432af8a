/*
 * Builds and carries message records for JSON. REM_MessageState's second constructor stamps a
 * state change with local date and time strings, a UTC string and tick count, the device's current
 * offset and optional coordinates. REM_Message adds ID, state and creation and read fields to the
 * text inherited from REM_MessageBase, and turns its state string into an enum on each read. Both
 * classes use the same "IDMessaggio" and "stato" keys.
 */
using Newtonsoft.Json;
using System;

namespace PelroLio.Models
{
    public class REM_MessageState
    {
        #region constructors
        public REM_MessageState()
        {
        }

        /// <summary>
        /// A local dt at 14:05:09 gives Time "140509". ToUniversalTime converts dt before the UTC
        /// string and ticks are taken, and a dt of Unspecified kind is treated as local.
        /// </summary>
        public REM_MessageState(string idMessage, string state, DateTime dt, double? lat, double? lon)
        {
            // Date
            Date = dt.ToString("yyyyMMdd");
            Time = dt.ToString("HHmmss");

            // UTC
            UtcDateTime = dt.ToUniversalTime().ToString("yyyyMMddHHmmss");
            // Offset of the device's current zone, independent of dt.
            UtcOffset = DateTimeOffset.Now.Offset.ToOffsetString();

            // Stamp
            TimeStamp = dt.ToUniversalTime().Ticks;

            // Coordinates
            Latitude = lat;
            Longitude = lon;

            // Message ID and state
            IDMessage = idMessage;
            State = state;
        }
        #endregion

        #region Properties
        [JsonProperty("IDMessaggio")]
        public string IDMessage { get; set; }

        [JsonProperty("stato")]
        public string State { get; set; }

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

    public class REM_Message : REM_MessageBase
    {

        #region Properties
        [JsonProperty("IDMessaggio")]
        public string IDMessage { get; set; }


        [JsonProperty("stato")]
        public string State { get; set; }

        [JsonProperty("dataCreazione")]
        public int? CreationDate { get; set; }

        [JsonProperty("oraCreazione")]
        public int? CreationTime { get; set; }

        [JsonProperty("utenteCreazione")]
        public string creationUser { get; set; }

        [JsonProperty("dataLettura")]
        public int? ReadDate { get; set; }

        [JsonProperty("oraLettura")]
        public int? ReadTime { get; set; }

        [JsonProperty("utenteLettura")]
        public string ReadUser { get; set; }


        /// <summary>
        /// A blank State gives NULL without calling ToMessageState; any other text is handed to
        /// that extension.
        /// </summary>
        [JsonIgnore]
        public EN_MESSAGE_STATE STATE
        {
            get
            {
                if (String.IsNullOrWhiteSpace(State))
                {
                    return EN_MESSAGE_STATE.NULL;
                }

                return State.ToMessageState();

            }
        }

        #endregion
    }
}
