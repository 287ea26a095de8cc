/*
 * Year, code and description of one kind of tax filing.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class TaxFiled
    {
        public string Year { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
