/*
 * An id and label pair for one period, with no logic.
 */
namespace DRADETO.Data.Model.Taxes
{
    public class TaxFiledPeriodResponse
    {
        public string id { get; set; }
        public string label { get; set; }
    }
}
