/*
 * Holds a single url string as its only settable property.
 */
using Newtonsoft.Json;

namespace DRADETO.Data.Model.Payments
{
    public class CardOrBizumResponse
    {
        public string url { get; set; }
    }
}
