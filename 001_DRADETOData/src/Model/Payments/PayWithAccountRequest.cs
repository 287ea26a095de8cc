/*
 * Pairs nifPayer with an iban string for an account payment.
 */
namespace DRADETO.Data.Model.Payments
{
    public class PayWithAccountRequest
    {
        public string nifPayer { get; set; }
        public string iban { get; set; }
    }
}
