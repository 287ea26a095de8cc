/*
 * Holds the outcome of a payment: status text, any errors, proof identifiers, CSV, amount as text,
 * concept, taxpayer and the PaymentStates value. AppSession keeps one of these.
 */
namespace DRADETO.Domain.Model.Payments
{
    public class PaymentStateInfo
    {
        public string Estat { get; set; }

        public IEnumerable<PaymentStateError> Errors { get; set; }
        public string IdJustificant { get; set; }
        public string CSV { get; set; }
        public string Numjustificant { get; set; }
        public string Importe { get; set; }
        public string Concepte { get; set; }
        public string SubjectePassiu { get; set; }
        public PaymentStates PaymentSate { get; set; }
    }
}
