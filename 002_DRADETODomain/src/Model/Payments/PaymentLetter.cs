/*
 * A payment letter: tax concept, reference, amount charged and the RequestInfo it carries.
 */
namespace DRADETO.Domain.Model.Payments
{
    public class PaymentLetter
    {
        public string ConcepteTributari { get; set; }
        public string Referencia { get; set; }
        public double ImportCobrament { get; set; }
        public RequestInfo RequestInfo { get; set; }
    }
}
