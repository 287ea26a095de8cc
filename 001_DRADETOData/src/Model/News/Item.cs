/*
 * Holds one feed entry; pubDate is kept as text and is never parsed here.
 */
using Newtonsoft.Json;

namespace DRADETO.Data.Model.News
{
    public class Item
    {
        public string title { get; set; }
        public string link { get; set; }
        public string guid { get; set; }
        public string description { get; set; }
        public string pubDate { get; set; }
        public Enclosure enclosure { get; set; }

        /// <summary>
        /// The key is colon-qualified, so it needs an explicit JsonProperty name.
        /// </summary>
        [JsonProperty("media:content")]
        public MediaContent mediacontent { get; set; }
    }
}
