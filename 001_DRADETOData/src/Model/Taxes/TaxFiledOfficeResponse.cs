/*
 * An id and label pair for one office, with no logic.
 */
namespace DRADETO.Data.Model.Taxes
{
    public class TaxFiledOfficeResponse
    {
        public string id { get; set; }
        public string label { get; set; }       
    }
}
