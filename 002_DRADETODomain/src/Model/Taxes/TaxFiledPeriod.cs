/*
 * Identifier and description of a filing period option.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class TaxFiledPeriod
    {
        public string Id { get; set; }
        public string Description { get; set; }
    }
}
