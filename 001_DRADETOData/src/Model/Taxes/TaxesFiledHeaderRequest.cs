/*
 * Request body for the filed tax headers. It has a filter (codiImpost, exercici and a numeric
 * periodo) and paging options (first and rows).
 */
namespace DRADETO.Data.Model.Taxes
{
    public class TaxesFiledHeaderRequest
    {
        public TaxesFiledFilterRequest filter { get; set; }
        public TaxesFiledOptionsRequest options { get; set; }
    }

    public class TaxesFiledFilterRequest
    {
        public string codiImpost { get; set; }
        public string exercici { get; set; }
        public int periodo { get; set; }
    }

    public class TaxesFiledOptionsRequest
    {
        public int first { get; set; }
        public int rows { get; set; }
    }
}
