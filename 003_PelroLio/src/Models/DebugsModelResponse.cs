/*
 * Response to a debug upload, carrying only the shared base fields.
 */
using Newtonsoft.Json;

namespace PelroLio.Models {
    public class DebugsModelResponse : BaseActionModelResponse {
    }
}
