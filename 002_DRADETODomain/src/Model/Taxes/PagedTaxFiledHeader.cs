/*
 * One page of filing headers, carried with integer Total and Size counts.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class PagedTaxFiledHeader
    {
        public IEnumerable<TaxFiledHeader> TaxesFiledHeaderList { get; set; }
        public int Total { get; set; }
        public int Size { get; set; }
    }
}
