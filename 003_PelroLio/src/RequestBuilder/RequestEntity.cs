using Newtonsoft.Json;

namespace PelroLio.RequestBuilder
{
    /// <summary>
    /// Sends a bare payload under "request", the counterpart of ResponseEntity's "response".
    /// </summary>
    public class RequestEntity<T>
    {
        [JsonProperty("request")]
        public T Root { get; set; }

        public RequestEntity(T root)
        {
            Root = root;
        }
    }
}
