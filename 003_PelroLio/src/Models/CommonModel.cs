/*
 * Generic JSON wrappers that nest a payload under toDevice, response or fromDevice, plus a
 * conversion from text to message state.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PelroLio.Models {
    public class ToDeviceEntity<T> {
        [JsonProperty("toDevice")]
        public T Root { get; set; }
    }
    public class ResponseEntity<T> {
        [JsonProperty("response")]
        public T Root { get; set; }
    }
    public class FromDeviceRequest<T> {
        public Dictionary<String, String> FromDevice = new Dictionary<string, string>();
        public FromDeviceRequest(T content) {
            // The payload is turned into a JSON string when the wrapper is constructed. It
            // therefore travels as a string value, and later changes to content are not reflected.
            FromDevice.Add("fromDevice", JsonConvert.SerializeObject(content));
        }
    }
    public static class ModelExtensions {
        /// <summary>
        /// "0" gives TOREAD and "1" gives READ; any other text, including null or "01", gives NULL.
        /// </summary>
        public static EN_MESSAGE_STATE ToMessageState(this String state) {
            switch (state) {
                case "0":
                    return EN_MESSAGE_STATE.TOREAD;
                case "1":
                    return EN_MESSAGE_STATE.READ;
                default:
                    return EN_MESSAGE_STATE.NULL;
            }
        }
    }
}
