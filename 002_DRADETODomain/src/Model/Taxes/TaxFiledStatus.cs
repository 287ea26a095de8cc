/*
 * Identifier and description of a filing status option.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class TaxFiledStatus
    {
        public string Id { get; set; }
        public string Description { get; set; }
    }
}
