/*
 * Holds one feed channel with its list of items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DRADETO.Data.Model.News
{
    public class Channel
    {
        public string link { get; set; }
        public string title { get; set; }
        public string description { get; set; }

        /// <summary>
        /// The key contains a colon, which a C# name cannot, so JsonProperty maps it.
        /// </summary>
        [JsonProperty("atom:link")]
        public AtomLink atomlink { get; set; }
        public List<Item> item { get; set; }
    }
}
