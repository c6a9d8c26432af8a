/*
 * Models three message actions: fetching new messages, sending new ones and reporting message
 * states. The two put requests wrap their lists in a small class so the list goes out under a
 * "message" key, and each stamps a fresh GUID as idRequest when the object is built. The fetch
 * reply is read through the matching wrapper for received messages.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelroLio.Models
{
    /// <summary>
    /// Model of a request for Getting (retrieving) information about the new messages.
    /// </summary>
    public class GetMessagesModelRequest : BaseActionModelRequest
    {
        [JsonProperty("data")]
        public object Data { get; set; }
        
        public GetMessagesModelRequest(SysInfoModel info)
            : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.getMessages;
            // An empty anonymous object still serializes "data" as {} rather than leaving the key
            // out.
            Data = new
            {
            };
        }
    }

    public class GetMessagesModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public _GetDataMessage Data { get; set; }

        public bool Success => Data != null;
    }


    public class PutMessagesModelRequest : BaseActionModelRequest
    {

        [JsonProperty("data")]
        public object Data { get; set; }
        [JsonProperty("idRequest")]
        public string IDRequest { get; private set; } = Guid.NewGuid().ToString();



        public PutMessagesModelRequest(SysInfoModel info, List<REM_NewMessage> messages)
            : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.putMessages;
            // Serialized as an object holding the list under "message", placed under "data".
            Data = new _PutDataMessage()
            {
                Messages = messages
            };
        }
    }

    public class PutMessagesModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public object Data { get; set; }

        /// <summary>
        /// Any non-null data counts, since its content is left untyped.
        /// </summary>
        public bool Success => Data != null;
    }

    public class PutMessagesStatusModelRequest : BaseActionModelRequest
    {
        [JsonProperty("data")]
        public object Data { get; set; }
        [JsonProperty("idRequest")]
        public string IDRequest { get; private set; } = Guid.NewGuid().ToString();



        public PutMessagesStatusModelRequest(SysInfoModel info, List<REM_MessageState> messageStates)
            : base(info, null)
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.putMessagesStatus;
            Data = new _PutDataStateMessage()
            {
                Messages = messageStates
            };
        }
    }

    public class PutMessagesStatusModelResponse : BaseActionModelResponse
    {
        [JsonProperty("data")]
        public object Data { get; set; }

        public bool Success => Data != null;
    }

    public class _PutDataMessage
    {
        [JsonProperty("message")]
        public List<REM_NewMessage> Messages { get; set; }
    }

    /// <summary>
    /// Uses the same "message" key as the two put wrappers but carries received messages.
    /// </summary>
    public class _GetDataMessage
    {
        [JsonProperty("message")]
        public List<REM_Message> Messages { get; set; }
    }

    public class _PutDataStateMessage
    {
        [JsonProperty("message")]
        public List<REM_MessageState> Messages { get; set; }
    }
}
