/*
 * Maps a link's attributes; the @ prefixes follow the naming Newtonsoft.Json uses for XML
 * attributes when converting XML to JSON.
 */
using Newtonsoft.Json;

namespace DRADETO.Data.Model.News
{
    public class AtomLink
    {
        [JsonProperty("@href")]
        public string href { get; set; }

        [JsonProperty("@rel")]
        public string rel { get; set; }

        [JsonProperty("@type")]
        public string type { get; set; }
    }
}
