/*
 * Identifier and description of an office offered for filings.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class TaxFiledOffice
    {
        public string Id { get; set; }
        public string Description { get; set; }
    }
}
