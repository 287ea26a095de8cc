/*
 * An id and label pair for one status, with no logic.
 */
namespace DRADETO.Data.Model.Taxes
{
    public class TaxFiledStatusResponse
    {
        public string id { get; set; }
        public string label { get; set; }
    }
}
