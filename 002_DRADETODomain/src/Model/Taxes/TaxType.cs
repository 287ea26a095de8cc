/*
 * Names two tax kinds, CO2 and Type620, implicitly valued 0 and 1.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public enum TaxType
    {
        CO2,
        Type620
    }
}
