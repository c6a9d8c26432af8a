/*
 * Builds media upload payloads and reads the reply. SendMediaModelRequest wraps the base64 media
 * list with the putMedia action, user and db ids, and device details taken from SysInfoModel;
 * SendMediaModelRequestBase carries only the list. Each new instance gets a fresh GUID string as
 * idRequest, and the response counts as successful whenever Data is non-null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PelroLio.Models
{
    public class SendMediaModelRequest
    {
        [JsonProperty("data")]
        public Object Data { get; set; }


        [JsonProperty("info")]
        public Object Info { get; set; }

        [JsonProperty("action")]
        public String Action { get; set; }

        [JsonProperty("idtrackuser")]
        public String IDTrackUser { get; set; }

        [JsonProperty("iddb")]
        public String IDDb { get; set; }


        /// <summary>
        /// Set once by the initializer and protected by a private setter; a separately built
        /// object, for instance one made for a retry, gets a different idRequest.
        /// </summary>
        [JsonProperty("idRequest")]
        public String IDRequest { get; private set; } = Guid.NewGuid().ToString();

        public SendMediaModelRequest(SysInfoModel info, List<MediaBase64Content> medias) : base() {
            Action = EN_REQ_ACTION.putMedia.ToString();
            // info must not be null, because its fields are read immediately.
            IDTrackUser = info.IdUser;
            IDDb = info.IdDb;
            Data = new { listMedia = medias };
            // Info is an anonymous object, so its property names, including fbdeviceid_nr, become
            // the JSON keys exactly as written.
            Info = new { appversion = info.AppVersion, appbuild = info.AppBuid, platform = info.Platform, fbdeviceid = info.FBDeviceID, acdeviceid= info.ACDeviceID, fbdeviceid_nr = info.FBDeviceID_NR };
        }
    }

    public class SendMediaModelRequestBase
    {
        [JsonProperty("data")]
        public Object Data { get; set; }

        [JsonProperty("idRequest")]
        public String IDRequest { get; private set; } = Guid.NewGuid().ToString();

        public SendMediaModelRequestBase(List<MediaBase64Content> medias) : base()
        {
            Data = new { listMedia = medias };
        }
    }

    public class SendMediaModelResponse: BaseActionModelResponse
    {
        [JsonProperty("data")]
        public String Data { get; set; }

        public Boolean Success { get { return Data != null; } }
    }

    public class MediaBase64Content
    {
        [JsonProperty("filename")]
        public String Filename { get; set; }

        [JsonProperty("base64")]
        public String Content { get; set; }

        /// <summary>
        /// NullValueHandling.Ignore leaves id and description out of the JSON when they are null,
        /// whereas filename and base64 are written even when null.
        /// </summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public String ID { get; set; }

        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public String Description { get; set; }

        /// <summary>
        /// Sets only the filename and content; ID and Description stay null and are therefore
        /// omitted from the serialized output.
        /// </summary>
        public MediaBase64Content(String fileName, String content)
        {
            this.Filename = fileName;
            this.Content = content;
        }
    }
}
