/*
 * The envelope every API answer comes in: {"content": ..., "errorCode": 0, "errorTitle": null, "errorMessage": null}.
 * Responses that carry their own content property extend BaseResponse; the rest use BaseResponse<T>.
 */
using Newtonsoft.Json;

namespace DRADETO.Data.Model
{
    public class BaseResponse
    {
        public int errorCode { get; set; }
        public string errorTitle { get; set; }
        public string errorMessage { get; set; }

        /// <summary>
        /// HTTP status of the answer, kept out of the JSON.
        /// </summary>
        [JsonIgnore]
        public int httpStatus { get; set; }
    }

    public class BaseResponse<T> : BaseResponse
    {
        public T content { get; set; }
    }

    public class FileResponseData : BaseResponse
    {
        public byte[] data { get; set; }
        public string contentType { get; set; }
    }
}
