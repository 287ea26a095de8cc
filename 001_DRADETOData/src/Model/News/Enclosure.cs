/*
 * Maps an enclosure's @url, @length and @type keys; length stays a string, not a number.
 */
using Newtonsoft.Json;

namespace DRADETO.Data.Model.News
{
    public class Enclosure
    {
        [JsonProperty("@url")]
        public string url { get; set; }

        [JsonProperty("@length")]
        public string length { get; set; }

        [JsonProperty("@type")]
        public string type { get; set; }
    }
}
