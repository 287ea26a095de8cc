/*
 * Pairs a tax code identifier with its display text.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class TaxCode
    {
        public string Id { get; set; }
        public string Text { get; set; }
    }
}
