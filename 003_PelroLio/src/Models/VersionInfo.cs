/*
 * Models the getVersion exchange: a request carrying only the action code, and a response holding
 * per-platform lists of releases. LastIosVersion and LastAndVersion choose the entry with the
 * latest parsed date, or return null when the container or list is missing or empty. VersionInfo
 * keeps the raw JSON strings and works out Build and Date from them on every read.
 */
using System;
using Newtonsoft.Json;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

namespace PelroLio.Models
{
    public class VersionRequest : BaseActionModelRequest
    {
        public VersionRequest()
        {
            ACTION_REQ_CODE = EN_REQ_ACTION.getVersion;
        }
    }

    public class VersionResponse : BaseActionModelResponse
    {
        [JsonPropertyAttribute("res")]
        public String Response { get; set; }

        [JsonPropertyAttribute("version")]
        public VersionContainer Versions { get; set; }

        public VersionInfo LastIosVersion
        {
            get
            {
                if ((Versions == null) || (Versions.Ios == null) || (Versions.Ios.Count <= 0))
                {
                    return null;
                }
                // Entries whose date fails to parse get DateTime.MinValue and so sort last; equal
                // dates keep list order because OrderByDescending is stable.
                return Versions.Ios.OrderByDescending(v => v.Date).ToArray()[0];
            }
        }

        public VersionInfo LastAndVersion
        {
            get
            {
                if ((Versions == null) || (Versions.Android == null) || (Versions.Android.Count <= 0))
                {
                    return null;
                }
                return Versions.Android.OrderByDescending(v => v.Date).ToArray()[0];
            }
        }
    }

    public class VersionContainer
    {
        [JsonPropertyAttribute("ios")]
        public List<VersionInfo> Ios { get; set; }

        [JsonPropertyAttribute("android")]
        public List<VersionInfo> Android { get; set; }
    }

    public class VersionInfo
    {
        [JsonPropertyAttribute("version")]
        public String Version { get; set; }

        [JsonPropertyAttribute("build")]
        public String BuildString { get; set; }

        [JsonPropertyAttribute("force")]
        public Boolean Mandatory { get; set; }

        [JsonPropertyAttribute("notes")]
        public String Notes { get; set; }

        [JsonPropertyAttribute("date")]
        public String DateString { get; set; }

        [JsonPropertyAttribute("url")]
        public String Url { get; set; }

        [JsonPropertyAttribute("message")]
        public String Message { get; set; }

        public int Build
        {
            get
            {
                // A missing or blank build string gives 0 without calling ToInt.
                if (String.IsNullOrWhiteSpace(BuildString))
                {
                    return 0;
                }

                return BuildString.ToInt(true);

            }
        }

        public DateTime? Date
        {
            get
            {
                DateTime dt;
                // Expects a four-digit year, month and day, then a 24-hour time to the second, in
                // invariant culture.
                DateTime.TryParseExact(DateString, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
                // The parse result is ignored, so Date never returns null: on failure dt holds
                // DateTime.MinValue and that value is returned.
                return dt;
            }
        }
    }
}
