/*
 * Carries a subjectePassiuNif, a numJustificant and a double import amount.
 */
namespace DRADETO.Data.Model.Payments
{
    public class PaymentLetterGaudiResquest
    {
        public string subjectePassiuNif { get; set; }
        public string numJustificant { get; set; }
        public double import { get; set; }
    }
}
