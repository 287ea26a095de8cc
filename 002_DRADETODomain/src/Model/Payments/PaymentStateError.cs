/*
 * One error reported in a payment state: date text, code and description, technical code and
 * description, tracking id and stack trace.
 */
namespace DRADETO.Domain.Model.Payments
{
    public class PaymentStateError
    {
        public string Date { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string TechnicalCode { get; set; }
        public string TechnicalDescription { get; set; }
        public string TrackingId { get; set; }
        public string StackTrace { get; set; }
    }
}
