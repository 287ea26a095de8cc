/*
 * Maps a thumbnail's @url, @width and @height keys; width and height stay strings, not numbers.
 */
using Newtonsoft.Json;

namespace DRADETO.Data.Model.News
{
    public class MediaThumbnail
    {
        [JsonProperty("@url")]
        public string url { get; set; }

        [JsonProperty("@width")]
        public string width { get; set; }

        [JsonProperty("@height")]
        public string height { get; set; }
    }
}
