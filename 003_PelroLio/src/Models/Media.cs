/*
 * Holds a media item queued for upload, together with its sending bookkeeping: creation stamp,
 * last send stamp, state and attempt count. The creation stamp in Data and the send stamp in
 * SendingDate use different formats, and each elapsed-time property parses the format its own
 * stamp is written in. UpdateSendingDate is the only code here that sets SendingDate, so until it
 * runs or a value is deserialized, MinutesPastFromLastSend returns -1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelroLio.Models
{
    public class MediaModelResponse : BaseActionModelResponse
    {
    }

    public class MediaModel
    {
        public string IDMedia { get; set; }
        public string Path { get; set; }
        public string IDMission { get; set; }
        public EN_MEDIA_TYPE MediaType { get; set; }

        [JsonProperty("mediaSendingUrl")]
        public string MediaSendingUrl { get; set; }


        /// <summary>
        /// Defaults to the local time at object creation, in the yyyyMMddHHmmss form that
        /// DaysPastToSend expects.
        /// </summary>
        [JsonProperty("date")]
        public string Data { get; set; } = DateTime.Now.ToString("yyyyMMddHHmmss");

        [JsonProperty("sendingDate")]
        public string SendingDate { get; private set; }
        /// <summary>
        /// Identifica la lista valori associati
        /// </summary>
        public List<string> IDDocuments { get; set; } = new List<string>();

        public string SendingState { get; set; }
        public EN_MEDIA_SENDING_STATE SENDINGSTATE
        {
            // A null string reads as NULL; any other text is converted with TOSEND passed as the
            // fallback value.
            get => SendingState == null ? EN_MEDIA_SENDING_STATE.NULL : SendingState.ToEnum<EN_MEDIA_SENDING_STATE>(EN_MEDIA_SENDING_STATE.TOSEND);
            set => SendingState = value.ToString();
        }

        [JsonIgnore]
        public double DaysPastToSend
        {
            get
            {
                // A blank stamp returns 9999 days; a stamp in another format makes ParseExact
                // throw, because nothing here catches it.
                if (string.IsNullOrWhiteSpace(Data))
                    return 9999;

                var now = DateTime.Now;
                var date = DateTime.ParseExact(Data, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                var diff = now - date;
                // Rounded to one decimal place: a stamp 36 hours old gives 1.5.
                return Math.Round(diff.TotalDays, 1);
            }
        }

        [JsonIgnore]
        public double MinutesPastFromLastSend
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(SendingDate))
                        return -1;

                    var now = DateTime.Now;
                    var date = DateTime.ParseExact(SendingDate, "yyyy-MM-dd HH:mm:ss",
                        CultureInfo.InvariantCulture);
                    var diff = now - date;
                    return diff.TotalMinutes;
                }
                catch
                {
                    // An unparsable stamp also yields -1, so -1 stands for an unknown last send.
                    return -1;
                }
            }
        }

        public void UpdateSendingDate()
        {
            SendingDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }


        /// <summary>
        /// Checks the file system on every read, so the result can change between calls.
        /// </summary>
        public bool HasFile => !string.IsNullOrWhiteSpace(Path) && File.Exists(Path);

        public int NAttempts { get; set; } = 0;
    }
}
