/*
 * Maps a stop sent by the server: a shared base holds address, coordinates, time ranges and
 * shipping info, and is extended either with the stop's documents or with quantity totals. The
 * obligatory-date flag arrives as a nullable integer and is turned into an enum by a read-only
 * property that is not serialized back.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public class REM_DestinationBaseModel
    {
        [JsonProperty("group")]
        public string IDGroup { get; set; }

        [JsonProperty("ID")]
        public string IDDestination { get; set; }

        [JsonProperty("ragSoc")]
        public string RagSoc { get; set; }

        [JsonProperty("ind")]
        public string Ind { get; set; }

        [JsonProperty("cap")]
        public string Cap { get; set; }

        [JsonProperty("cit")]
        public string City { get; set; }

        [JsonProperty("pro")]
        public string Pro { get; set; }

        [JsonProperty("reg")]
        public string Reg { get; set; }

        /// <summary>
        /// Nullable, so a stop without coordinates keeps null instead of 0,0.
        /// </summary>
        [JsonProperty("lat")]
        public double? Lat { get; set; }

        [JsonProperty("lon")]
        public double? Lon { get; set; }

        [JsonProperty("dataCaricoScarico")]
        public int? DataCaricoScarico { get; set; }

        // 0 - Obligatoriness NULL
        // 1 - AT
        // 2 - WITHIN with range time (oraDa - oraA)
        // 3 - AFTER
        [JsonProperty("ObligatoryType")]
        public int? ObligatoryTypeFlag { get; set; }

        /// <summary>
        /// Null, 0 and any number outside 1 to 3 all give NULL; for example, a flag of 5 reads as
        /// NULL and never raises an error.
        /// </summary>
        [JsonIgnore]
        public EN_OBLIGATORYDATE_TYPE ObligatoryType
        {
            get
            {
                if (ObligatoryTypeFlag == null)
                    return EN_OBLIGATORYDATE_TYPE.NULL;

                switch (ObligatoryTypeFlag)
                {
                    case 0:
                        return EN_OBLIGATORYDATE_TYPE.NULL;
                    case 1:
                        return EN_OBLIGATORYDATE_TYPE.AT;
                    case 2:
                        return EN_OBLIGATORYDATE_TYPE.WITHIN;
                    case 3:
                        return EN_OBLIGATORYDATE_TYPE.AFTER;
                    default:
                        return EN_OBLIGATORYDATE_TYPE.NULL;
                }


            }
        }

        /// <summary>
        /// Kept as raw strings; nothing here parses or validates them.
        /// </summary>
        [JsonProperty("oraDa")]
        public string OraDa { get; set; }

        [JsonProperty("oraA")]
        public string OraA { get; set; }


        /// <summary>
        /// A second oraDa/oraA range, in the same string form.
        /// </summary>
        [JsonProperty("oraDa2")]
        public string OraDa2 { get; set; }

        [JsonProperty("oraA2")]
        public string OraA2 { get; set; }


        [JsonProperty("telefono")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// The same shipping info type that the distance matrix reply returns.
        /// </summary>
        [JsonProperty("shippingInfo")]
        public REM_ShippingInfo ShippingInfo { get; set; }


        [JsonProperty("note")]
        public string Note { get; set; }
    }

    /// <summary>
    /// Adds the document list; the base fields map the same way in both subclasses.
    /// </summary>
    public class REM_DestinationModel : REM_DestinationBaseModel
    {
        [JsonProperty("documento")]
        public List<REM_DocumentoModel> Documents { get; set; }
    }

    public class REM_DestinationQtaModel : REM_DestinationBaseModel
    {
        /// <summary>
        /// All quantities are nullable, so a missing key stays null rather than becoming 0.
        /// </summary>
        [JsonProperty("peso")]
        public double? Peso { get; set; }

        [JsonProperty("pesoLordo")]
        public double? PesoLordo { get; set; }

        [JsonProperty("colli")]
        public double? Colli { get; set; }

        [JsonProperty("pallet")]
        public double? Pallet { get; set; }

        [JsonProperty("metriLineari")]
        public double? MetriLineari { get; set; }

        [JsonProperty("volume")]
        public double? Volume { get; set; }
    }
}
