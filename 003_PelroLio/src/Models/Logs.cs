/*
 * Wraps a batch of LogInfo entries in a putLog request under "IDEvents"; the reply carries no
 * fields of its own. Each LogInfo stamps its event in several forms at once: local date and time,
 * a UTC string, the offset between the two, and UTC ticks.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelroLio.Models
{
    /// <summary>
    /// Model of a request for Putting (saving) information about a log event.
    /// </summary>
    public class LogsModelRequest: BaseActionModelRequest
    {
        [JsonProperty("data")]
        public object Data { get; set; }

        public LogsModelRequest(SysInfoModel info, List<LogInfo> logs)
            : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.putLog;
            Data = new
            {
                IDEvents = logs
            };
        }
    }

    public class LogsModelResponse : BaseActionModelResponse
    {
        [JsonConstructor]
        public LogsModelResponse()
        {
        }
    }

    public class LogInfo
    {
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
        [JsonProperty("IDEvent")]
        public string Code { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }

        public override string ToString()
        {
            return "[" + Date + " " + Time + "] " + Code + " " + Description;
        }

        public LogInfo()
        {
        }

        /// <summary>
        /// ToUniversalTime treats a value of unspecified kind as local time; if dateTimeLog is
        /// already UTC, utcTime equals it and the offset becomes zero.
        /// </summary>
        public LogInfo(string code, DateTime dateTimeLog, string description = null)
        {
            Code = code;
            Description = description;
            var utcTime = dateTimeLog.ToUniversalTime();
            UtcDateTime = utcTime.ToString("yyyyMMddHHmmss");
            // The caller's clock minus UTC: for 16:04:05 at +01:00 this yields "010000".
            UtcOffset = (dateTimeLog - utcTime).ToOffsetString();
            // Ticks count 100-nanosecond steps from year 1 in UTC, not seconds of Unix time.
            TimeStamp = utcTime.Ticks;
            // Date and Time keep the caller's own clock rather than UTC, e.g. Time becomes 160405
            // for 16:04:05 local.
            Date = dateTimeLog.ToString("yyyyMMdd");
            Time = dateTimeLog.ToString("HHmmss");
        }
    }
}
