/*
 * Holds one document record as read from and written to JSON by Newtonsoft.Json, with each
 * property bound to the key named in its JsonProperty attribute. Most fields are kept as raw
 * strings or nullable numbers, so a key missing from the JSON leaves null rather than zero or an
 * empty value. Nested lists carry stops, ddt entries, labels and attachments in their own model
 * types. The only computed member, ObligatoryType, turns the integer ObligatoryTypeFlag into an
 * enum on each read and is left out of serialized output.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PelroLio.Models
{
    public class REM_DocumentoModel
    {
        #region Properties
        /// <summary>
        /// Key casing differs between properties (for example "ordinamento" beside "IDDocumento").
        /// On serialization the attribute text is written exactly as given, so renaming a key
        /// changes the payload.
        /// </summary>
        [JsonProperty("ordinamento")]
        public string Ordinamento { get; set; }

        [JsonProperty("IDDocumento")]
        public string IDDocumento { get; set; }

        [JsonProperty("TipoDocumento")]
        public string TipoDocumento { get; set; }

        [JsonProperty("IDTipo")]
        public string IDTipo { get; set; }

        [JsonProperty("IDMandante")]
        public string IDMandante { get; set; }

        [JsonProperty("ragSocMan")]
        public string RagSocMan { get; set; }

        [JsonProperty("nickMan")]
        public string NickMan { get; set; }

        [JsonProperty("ragSocOpe")]
        public string RagSocOpe { get; set; }

        [JsonProperty("nickOpe")]
        public string NickOpe { get; set; }

        /// <summary>
        /// Kept as int? rather than a formatted string, so a value that is absent or null in the
        /// JSON stays null instead of becoming 0.
        /// </summary>
        [JsonProperty("dataCaricoConsegna")]
        public int? DataCaricoConsegna { get; set; }

        /// <summary>
        /// Raw code behind ObligatoryType: only 1, 2 and 3 map to an enum value other than NULL.
        /// </summary>
        [JsonProperty("ObligatoryType")]
        public int? ObligatoryTypeFlag { get; set; }

        [JsonProperty("oraDa")]
        public string OraDa { get; set; }

        [JsonProperty("OraA")]
        public string OraA { get; set; }

        [JsonProperty("oraDa2")]
        public string OraDa2 { get; set; }

        [JsonProperty("OraA2")]
        public string OraA2 { get; set; }

        [JsonProperty("prenotazione")]
        public string Prenotazione { get; set; }

        /// <summary>
        /// Null when the JSON has no "stop" key, so iterating it without a null check throws in
        /// that case.
        /// </summary>
        [JsonProperty("stop")]
        public List<REM_DestinationQtaModel> RefStops { get; set; }

        [JsonProperty("ddt")]
        public List<REM_DdtModel> DdtList { get; set; }

        /// <summary>
        /// Every quantity field is double?, so a value that was not sent (null) stays distinct from
        /// a sent 0.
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

        [JsonProperty("palletEur")]
        public double? PalletEur { get; set; }

        [JsonProperty("palletScambio")]
        public double? PalletScambio { get; set; }

        [JsonProperty("roll")]
        public double? Roll { get; set; }

        [JsonProperty("bins")]
        public double? Bins { get; set; }

        [JsonProperty("importo")]
        public double? Importo { get; set; }

        [JsonProperty("volume")]
        public double? Volume { get; set; }

        /// <summary>
        /// Two-level string map: the outer key selects an inner dictionary of string pairs.
        /// Newtonsoft fills it from a JSON object whose values are themselves objects of strings.
        /// </summary>
        [JsonProperty("documentDetailTable")]
        public Dictionary<string, Dictionary<string, string>> DocumentDetailTable { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        [JsonProperty("IDDocumentoBase")]
        public string IDDocumentoBase { get; set; }

        [JsonProperty("IDLinea")]
        public string IDLinea { get; set; }

        [JsonProperty("IDEsterno")]
        public string IDEsterno { get; set; }

        [JsonProperty("numeroOrdineTrasporto")]
        public string NumeroOrdineTrasporto { get; set; }

        [JsonProperty("info1Esterno")]
        public string Info1Esterno { get; set; }

        [JsonProperty("riferimentoInterno")]
        public string RiferimentoInterno { get; set; }

        /// <summary>
        /// Flat string-to-string map, read from a JSON object under "POD".
        /// </summary>
        [JsonProperty("POD")]
        public Dictionary<string, string> POD { get; set; }

        [JsonProperty("info1Interno")]
        public string Info1Interno { get; set; }

        [JsonProperty("IDStato")]
        public string IDStato { get; set; }

        [JsonProperty("dataSta")]
        public int? DataSta { get; set; }

        [JsonProperty("oraSta")]
        public int? OraSta { get; set; }

        [JsonProperty("noteSta")]
        public string NoteSta { get; set; }

        [JsonProperty("IDStaESI")]
        public string IDStaESI { get; set; }

        [JsonProperty("dataStaESI")]
        public int? DataStaESI { get; set; }

        [JsonProperty("oraStaESI")]
        public int? OraStaESI { get; set; }

        [JsonProperty("noteStaESI")]
        public string NoteStaESI { get; set; }

        [JsonProperty("IDCauESI")]
        public string IDCauESI { get; set; }

        [JsonProperty("tipoIncDoc")]
        public string TipoIncDoc { get; set; }

        [JsonProperty("numIncDoc")]
        public string NumIncDoc { get; set; }

        [JsonProperty("vinNumber")]
        public string VinNumber { get; set; }

        [JsonProperty("vinGroup")]
        public string VinGroup { get; set; }

        [JsonProperty("vinType")]
        public string VinType { get; set; }

        [JsonProperty("label")]
        public List<BarcodeCheckModel> Labels { get; set; }

        [JsonProperty("capturedlabel")]
        public List<BarcodeCheckModel> CapturedLabels { get; set; }

        [JsonProperty("attach")]
        public List<DeliveryAttachmentModel> Attachments { get; set; }

        [JsonProperty("media")]
        public List<DeliveryAttachmentModel> SrvMedias { get; set; }

        /// <summary>
        /// JsonIgnore keeps this derived value out of serialized output, so only ObligatoryTypeFlag
        /// travels in the JSON.
        /// </summary>
        [JsonIgnore]
        public EN_OBLIGATORYDATE_TYPE ObligatoryType
        {
            get
            {
                // A missing flag yields NULL, the same result as code 0.
                if (ObligatoryTypeFlag == null)
                {
                    return EN_OBLIGATORYDATE_TYPE.NULL;
                }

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
                }

                // Any code outside 0–3, such as 7 or -1, ends here and also yields NULL. NULL
                // therefore cannot tell an absent code, 0 and an unknown code apart.
                return EN_OBLIGATORYDATE_TYPE.NULL;
            }
        }
        #endregion

    }
}
