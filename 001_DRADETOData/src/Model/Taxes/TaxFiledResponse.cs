/*
 * Holds exercici and codiImpost as strings for one filed tax.
 */
namespace DRADETO.Data.Model.Taxes
{
    public class TaxFiledResponse
    {
        public string exercici { get; set; }
        public string codiImpost { get; set; }
    }
}
