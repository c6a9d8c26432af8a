/*
 * Builds the putEvents request that uploads delivery events. Each event carries document, mission
 * and vehicle ids, time and position, attachments, payments, label checks and notes. Besides the
 * payload, the request holds queue data that is serialized with it: creation date, sending date,
 * ToSend, Attempts and a per-instance request id. DaysPastToSend and NEvents are recomputed on
 * every read. BarcodeCheckModel turns its numeric state and date strings into typed values.
 */
using Newtonsoft.Json;
using System;

namespace PelroLio.Models {
    public class DeliveryStatesModelRequest : BaseActionModelRequest {
        [JsonProperty("data")]
        public _DeliveryStatesModelData Data { get; set; }
        [JsonProperty("idViaggio")]
        public String IDMission { get; set; }
        [JsonProperty("group")]
        public String IDDelivery { get; set; }
        [JsonProperty("creationDate")]
        public String CreationDate { get; set; }
        [JsonProperty("sendingDate")]
        public String SendingDate { get; private set; }
        [JsonProperty("toSend")]
        public Boolean ToSend { get; set; }
        [JsonProperty("attempts")]
        public int Attempts { get; set; }
        /// <summary>
        /// Counts from CreationDate, not from the events' own dates. The constructor sets it to
        /// today as yyyyMMdd, so a fresh request reads 0. A blank date gives 9999, and a
        /// non-matching format throws FormatException.
        /// </summary>
        [JsonProperty("daysPastToSend")]
        public double DaysPastToSend {
            get {
                if (string.IsNullOrWhiteSpace(CreationDate))
                    return 9999;
                return (System.DateTime.Today - System.DateTime.ParseExact(CreationDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)).TotalDays;
            }
        }
        /// <summary>
        /// Stamps local time as yyyy-MM-dd HH:mm:ss and keeps the old Token when the new one is
        /// blank.
        /// </summary>
        public void UpdateSendingDate(String token){
            SendingDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if(!String.IsNullOrWhiteSpace(token)){
                Token = token;
            }
        }

        /// <summary>
        /// Written to JSON as nEvents. A null Data or null Events gives 0, so a request without
        /// events still sends a count.
        /// </summary>
        [JsonProperty("nEvents")]
        public int NEvents => Data?.Events == null ? 0 : Data.Events.Count;


        /// <summary>
        /// A fresh GUID string is assigned each time an instance is created, including through the
        /// parameterless constructor. Two requests built from the same events therefore still
        /// differ.
        /// </summary>
        [JsonProperty("idRequest")]
        public String IDRequest { get; private set; } = Guid.NewGuid().ToString();


        /// <summary>
        /// Starts as an empty string rather than null, so applog is sent as "" unless it is set.
        /// </summary>
        [JsonProperty("applog")]
        public String AppLog { get; set; } = "";

        /// <summary>
        /// Copies the session fields through the base constructor and dates the request today. The
        /// events list is stored by reference in a new data block, so later changes to that list
        /// show in the request.
        /// </summary>
        public DeliveryStatesModelRequest(SysInfoModel inf, System.Collections.Generic.List<DeliveryEventModel> events, Boolean toSend = true)
            : base(inf) {
            ACTION_REQ_CODE = EN_REQ_ACTION.putEvents;
            Data = new _DeliveryStatesModelData();
            Data.Events = events;
            CreationDate = DateTime.Today.ToString("yyyyMMdd");
            ToSend = true; 
        }

        /// <summary>
        /// Leaves Data, CreationDate and the session fields unset. The action is still fixed to
        /// putEvents, and the initializers still supply an IDRequest and an empty AppLog.
        /// </summary>
        public DeliveryStatesModelRequest() {
            ACTION_REQ_CODE = EN_REQ_ACTION.putEvents;
        }
    }
    public class _DeliveryStatesModelData {
        [JsonProperty("event")]
        public System.Collections.Generic.List<DeliveryEventModel> Events { get; set; }
    }
    public class DeliveryEventModel {
        [JsonProperty("IDDocumento")]
        public String IDDocumento { get; set; }
        [JsonProperty("tipoDocumento")]
        public String TipoDocumento { get; set; }
        [JsonProperty("tipoViaggio")]
        public String TipoViaggio { get; set; }
        [JsonProperty("idEvent")]
        public String IDStato { get; set; }
        [JsonProperty("idSubEvent")]
        public String IDSubStato { get; set; }
        [JsonProperty("IDViaggio")]
        public String IDMission { get; set; }
        [JsonProperty("IDAutomezzo")]
        public String IDAutomezzo { get; set; }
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
        [JsonProperty("latitude")]
        public double? Latitude { get; set; }
        [JsonProperty("longitude")]
        public double? Longitude { get; set; }
        [JsonProperty("attach")]
        public System.Collections.Generic.List<DeliveryAttachmentModel> Attachments { get; set; }
        [JsonProperty("payment")]
        public System.Collections.Generic.List<DeliveryPaymentModel> Payments { get; set; }
        [JsonProperty("label")]
        public System.Collections.Generic.List<BarcodeCheckModel> Labels { get; set; }
        [JsonProperty("capturedlabel")]
        public System.Collections.Generic.List<BarcodeCheckModel> CapturedLabels { get; set; }
        [JsonProperty("note")]
        public System.Collections.Generic.List<String> Notes { get; set; }
        [JsonProperty("idDelivery")]
        public String IDDelivery { get; set; }
    }
    public class DeliveryAttachmentModel {
        [JsonProperty("media")]
        public String Media { get; set; }
        [JsonProperty("type")]
        public String MediaType { get; set; }
        /// <summary>
        /// This is the only attachment field dropped from JSON when null; the others are written as
        /// null.
        /// </summary>
        [JsonProperty("IDMedia",NullValueHandling = NullValueHandling.Ignore)]
        public String ID { get; set; }
        [JsonProperty("note")]
        public String Note { get; set; }
    }
    public class DeliveryPaymentModel {
        [JsonProperty("id")]
        public String ID { get; set; }
        [JsonProperty("note")]
        public String Note { get; set; }
        [JsonProperty("importo")]
        public double? Importo { get; set; }
    }
    public class BarcodeCheckModel {
        [JsonProperty("code")]
        public String Code { get; set; }
        [JsonProperty("date")]
        public String Date { get; set; }
        [JsonProperty("time")]
        public String Time { get; set; }
        [JsonProperty("state")]
        public Int32? IDStato {get; set;}
        [JsonProperty("note")]
        public String Note { get; set; }

        /// <summary>
        /// 1 maps to CHECKED and 2 to MISSED. A state of 0, a missing state and any other number,
        /// such as 3, all give NULL.
        /// </summary>
        public EN_ITEM_STATE State { get {
            if(IDStato.HasValue){
                switch(IDStato.Value){
                    case 0:
                        return EN_ITEM_STATE.NULL;
                    case 1:
                        return EN_ITEM_STATE.CHECKED;
                    case 2:
                        return EN_ITEM_STATE.MISSED;
                }
            }
            return EN_ITEM_STATE.NULL;
        }}

        /// <summary>
        /// Null when Date is blank; otherwise Date and Time are handed to ToDateTime.
        /// </summary>
        public DateTime? DateTimeCheck { get {
         if(string.IsNullOrWhiteSpace(Date))
            return null;
         return Date.ToDateTime(Time);
        }}
    }
}
