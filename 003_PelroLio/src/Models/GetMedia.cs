/*
 * Maps two media replies: one carrying base64 content and one carrying a list of media resources.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class GetMediaModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public MediaBase64Content Data { get; set; }

        public bool Success => Data != null && !string.IsNullOrWhiteSpace(Data.Content);

    }

    /// <summary>
    /// Model of a response
    /// </summary>
    public class GetMediaResourceResponse
    {
        [JsonProperty("data")]
        public List<MediaModelResource> Data { get; set; }

        /// <summary>
        /// An empty list counts as failure, just like a missing one.
        /// </summary>
        public bool Success => Data != null && Data.Any();

    }
}
