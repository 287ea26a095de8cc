/*
 * One tax code from the API: an id and its display label.
 */
namespace DRADETO.Data.Model.Taxes
{
    public class TaxCodeResponse
    {
        public string id { get; set; }
        public string label { get; set; }
    }
}
