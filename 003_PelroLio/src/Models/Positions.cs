/*
 * Sends a batch of GPS fixes under "positions" in a putPosition request, and each request is
 * stamped with a new GUID. PositionInfo mixes two clocks: the UTC string and the ticks come from
 * the fix's own timestamp, while the local date, time and offset come from the device clock at the
 * moment the object is built.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class PositionsModelRequest : BaseActionModelRequest
    {
        [JsonProperty("data")]
        public object Data { get; set; }
        [JsonProperty("idRequest")]
        public string IDRequest { get; private set; } = Guid.NewGuid().ToString();



        public PositionsModelRequest(SysInfoModel info, List<PositionInfo> posList)
            : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.putPosition;
            Data = new
            {
                positions = posList
            };
        }
    }

    public class PositionsModelResponse : BaseActionModelResponse
    {
        public PositionsModelResponse()
        {
        }
       
    }

    public class PositionInfo
    {
        [JsonProperty("date")]
        public string Date { get; set; }
        [JsonProperty("time")]
        public string Time { get; set; }

        [JsonProperty("timeStamp")]
        public long TimeStamp { get; set; }

        /// <summary>
        /// timestamp UTC
        /// </summary>
        [JsonProperty("utcTimeStamp")]
        public string UtcDateTime { get; set; }
        /// <summary>
        /// diferenza fra localtime e utc in hhmmss
        /// </summary>
        [JsonProperty("utcOffset")]
        public string UtcOffset { get; set; }

        [JsonProperty("latitude")]
        public double? Latitude { get; set; }
        [JsonProperty("longitude")]
        public double? Longitude { get; set; }
        [JsonProperty("IDAutomezzo")]
        public string IDAutomezzo { get; set; }
        [JsonProperty("IDViaggio")]
        public string IDViaggio { get; set; }
        [JsonProperty("note")]
        public string Note { get; set; }

        public override string ToString()
        {
            // Null coordinates print as empty text between the commas.
            return "[" + Date + " " + Time + "] " + Latitude + ", " + Longitude + ", " + IDViaggio;
        }

        public PositionInfo()
        {
        }

        /// <summary>
        /// If a fix is wrapped later than it was taken, Date and Time show the wrap time: a fix
        /// taken at 10:00:00 and built at 10:05:00 gets Time 100500, while UtcDateTime still
        /// encodes the 10:00:00 fix in UTC.
        /// </summary>
        public PositionInfo(double? latitude, double? longitude, string idViaggio, DateTimeOffset timeStampOffset, string idAutomezzo)
        {
            IDViaggio = idViaggio;
            Latitude = latitude;
            Longitude = longitude;

            var timeStamp = timeStampOffset.UtcDateTime;
            UtcDateTime = timeStamp.ToString("yyyyMMddHHmmss");
            DateTimeOffset now = DateTimeOffset.Now;
            // The offset of the local clock that Date and Time below are read from.
            UtcOffset = now.Offset.ToOffsetString();
            // UtcTicks ignores the offset, so the same instant gives the same value in any time
            // zone.
            TimeStamp = timeStampOffset.UtcTicks;
            IDAutomezzo = idAutomezzo;

            Date = now.ToString("yyyyMMdd");
            Time = now.ToString("HHmmss");
        }
    }
}
