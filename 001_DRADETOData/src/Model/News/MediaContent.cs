/*
 * Holds a media url and its nested thumbnail, both mapped through explicit JsonProperty keys.
 */
using Newtonsoft.Json;

namespace DRADETO.Data.Model.News
{
    public class MediaContent
    {
        [JsonProperty("@url")]
        public string url { get; set; }

        [JsonProperty("media:thumbnail")]
        public MediaThumbnail mediathumbnail { get; set; }
    }
}
