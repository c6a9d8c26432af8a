/*
 * Maps mission responses from JSON. REM_MissionDataModel wraps one REM_MissionInfoModel with its
 * stops and temperatures, while REM_MissionListDataModel carries REM_MissionListItem summaries.
 * Both read the same "viaggio" key, one as an object and the other as an array, so each fits only
 * its own payload shape.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PelroLio.Models
{
    public class REM_MissionDataModel : BaseModelData
    {
        #region Properties
        [JsonProperty("viaggio")]
        public REM_MissionInfoModel MissionInfo { get; set; }
        #endregion
    }

    public class REM_MissionInfoModel
    {
        #region Properties
        [JsonProperty("IDViaggio")]
        public string IDMission { get; set; }

        [JsonProperty("codice")]
        public string MissionCode { get; set; }

        [JsonProperty("tipo")]
        public string MissionType { get; set; }

        /// <summary>
        /// Kept as the raw string from JSON, unlike DataCarico and DataConsegna, which are int? and
        /// stay null when absent.
        /// </summary>
        [JsonProperty("data")]
        public string Date { get; set; }

        [JsonProperty("descrizione")]
        public string Description { get; set; }

        [JsonProperty("IDFornitore")]
        public string IDFornitore { get; set; }

        [JsonProperty("ragioneSociale")]
        public string RagSoc { get; set; }

        [JsonProperty("IDVettore")]
        public string IDVettore { get; set; }

        [JsonProperty("desVet")]
        public string DesVettore { get; set; }

        [JsonProperty("IDVettore2")]
        public string IDVettore2 { get; set; }

        [JsonProperty("desVet2")]
        public string DesVettore2 { get; set; }

        [JsonProperty("IDAutomezzo")]
        public string IDAutomezzo { get; set; }

        [JsonProperty("targa")]
        public string Targa { get; set; }

        [JsonProperty("targaRimorchio")]
        public string TargaRimorchio { get; set; }

        [JsonProperty("HolderID1")]
        public string HolderID1 { get; set; }

        [JsonProperty("HolderID2")]
        public string HolderID2 { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        [JsonProperty("dataCarico")]
        public int? DataCarico { get; set; }

        [JsonProperty("dataConsegna")]
        public int? DataConsegna { get; set; }

        /// <summary>
        /// Raw string; no conversion to bool is made here.
        /// </summary>
        [JsonProperty("completo")]
        public string Completo { get; set; }

        [JsonProperty("utente")]
        public string Utente { get; set; }

        /// <summary>
        /// Nullable, so an estimate that was not sent stays null rather than 0.
        /// </summary>
        [JsonProperty("kmStimati")]
        public double? KmStimati { get; set; }

        [JsonProperty("minutiGuidaStimati")]
        public int? MinutiGuidaStimati { get; set; }

        [JsonProperty("temperature")]
        public List<REM_Temperature> Temperatures { get; set; }

        /// <summary>
        /// Null when the JSON has no "stop" key; otherwise it holds one entry per array element, in
        /// array order.
        /// </summary>
        [JsonProperty("stop")]
        public List<REM_DestinationModel> Destinations { get; set; }
        #endregion
    }

    public class REM_MissionListDataModel : BaseModelData
    {
        /// <summary>
        /// Same "viaggio" key as REM_MissionDataModel but bound to a list, so a single JSON object
        /// here fails to deserialize.
        /// </summary>
        [JsonProperty("viaggio")]
        public List<REM_MissionListItem> MissionList { get; set; }
    }

    /// <summary>
    /// Lighter summary of a mission. It repeats IDViaggio, codice, tipo, data, descrizione and the
    /// holder IDs, adds "status", "partenza" and "arrivo", and names the plate fields Plate and
    /// TrailerPlate.
    /// </summary>
    public class REM_MissionListItem
    {
        [JsonProperty("IDViaggio")]
        public string IDMission { get; set; }

        [JsonProperty("codice")]
        public string MissionCode { get; set; }

        [JsonProperty("tipo")]
        public string MissionType { get; set; }

        /// <summary>
        /// The status arrives as a raw string and is not converted to an enum in this class.
        /// </summary>
        [JsonProperty("status")]
        public string StateFlag { get; set; }

        [JsonProperty("descrizione")]
        public string Description { get; set; }

        [JsonProperty("data")]
        public string Date { get; set; }

        [JsonProperty("targa")]
        public string Plate { get; set; }

        [JsonProperty("targaRimorchio")]
        public string TrailerPlate { get; set; }

        [JsonProperty("partenza")]
        public string From { get; set; }

        [JsonProperty("arrivo")]
        public string To { get; set; }

        [JsonProperty("HolderID1")]
        public string HolderID1 { get; set; }

        [JsonProperty("HolderID2")]
        public string HolderID2 { get; set; }
    }
}
