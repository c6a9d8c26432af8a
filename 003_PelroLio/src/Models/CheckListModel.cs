/*
 * Builds the putCheckLists request, which carries checklist answers with the place, time, mission
 * id and document id of the capture. The timestamps are fixed at construction. UpdateSendingDate
 * can later restamp the request and swap its token. ToSend, Attempts and DaysPastToSend are
 * serialized with the request.
 */
using System;
using Newtonsoft.Json;

namespace PelroLio.Models {
    public class CheckListModelRequest : BaseActionModelRequest {
        [JsonProperty("data")]
        public _CheckListModelData Data { get; set; }
        [JsonProperty("sendingDate")]
        public String SendingDate { get; private set; }
        [JsonProperty("toSend")]
        public Boolean ToSend { get; set; }
        [JsonProperty("attempts")]
        public int Attempts { get; set; }
        /// <summary>
        /// Age in days of Data.Date, which the constructor writes as yyyyMMdd, the same format
        /// parsed here. A date three days back gives 3 and a blank date gives 9999. A non-blank
        /// value in another format makes ParseExact throw FormatException.
        /// </summary>
        [JsonProperty("daysPastToSend")]
        public double DaysPastToSend {
            get {
                if (string.IsNullOrWhiteSpace(Data?.Date))
                    return 9999;
                return (DateTime.Today - DateTime.ParseExact(Data.Date, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)).TotalDays;
            }
        }

        public CheckListModelRequest(SysInfoModel inf, System.Collections.Generic.List<CheckListModel> checkList, double? lat, double? lon, String idMission, String idDocument)
        : base(inf, null){
            ACTION_REQ_CODE = EN_REQ_ACTION.putCheckLists;
            // One captured instant feeds Date, Time and UtcDateTime so the three agree. UtcOffset
            // and TimeStamp are each read from their own source.
            DateTime now = DateTime.Now;
            Data = new _CheckListModelData() {
                CheckList = checkList,
                Date = now.ToString("yyyyMMdd"),
                Time = now.ToString("HHmmss"),
                TimeStamp = DateTimeExtensions.UnixTimestamp,
                UtcDateTime = now.ToUniversalTime().ToString("yyyyMMddHHmmss"),
                UtcOffset = DateTimeOffset.Now.Offset.ToOffsetString(),
                Latitude = lat,
                Longitude = lon,
                IDMission = idMission,
                IDDocument = idDocument
            };
        }

        /// <summary>
        /// Stamps local time as yyyy-MM-dd HH:mm:ss. A blank token keeps the existing Token rather
        /// than clearing it.
        /// </summary>
        public void UpdateSendingDate(String token){
            SendingDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if(!String.IsNullOrWhiteSpace(token)){
                Token = token;
            }
        }

    }
    public class _CheckListModelData{
        [JsonProperty("latitude")]
        public double? Latitude { get; set; }
        [JsonProperty("longitude")]
        public double? Longitude { get; set; }
        [JsonProperty("date")]
        public String Date { get; set; }
        [JsonProperty("time")]
        public String Time { get; set; }
        [JsonProperty("timeStamp")]
        public long TimeStamp { get; set; }
        [JsonProperty("utcTimeStamp")]
        public String UtcDateTime { get; set; }
        [JsonProperty("utcOffset")]
        public String UtcOffset { get; set; }
        [JsonProperty("IDViaggio")]
        public String IDMission { get; set; }
        [JsonProperty("IDDocumento")]
        public String IDDocument { get; set; }
        [JsonProperty("ckecklist")]
        public System.Collections.Generic.List<CheckListModel> CheckList { get; set; }
    }
    public class CheckListModel {
        [JsonProperty("id")]
        public String ID { get; set; }
        [JsonProperty("value")]
        public String Value { get; set; }
        [JsonProperty("type")]
        public String TagTypeFlag { get; set; }
    }
}
