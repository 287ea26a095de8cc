/*
 * Carries referencia, identificador and import, plus a second set with the Ex suffix; both amounts
 * are double values.
 */
namespace DRADETO.Data.Model.Payments
{
    public class PaymentLetterEspriuRequest
    {
        public string referencia { get; set; }
        public string identificador { get; set; }
        public double import { get; set; }
        public string referenciaEx { get; set; }
        public string identificadorEx { get; set; }
        public double importEx { get; set; }
    }
}
