/*
 * Holds concepteTributari and referencia strings and an importCobrament double, with no logic.
 */
using Newtonsoft.Json;

namespace DRADETO.Data.Model.Payments
{
    public class PaymentLetterResponse
    {
        public string concepteTributari { get; set; }
        public string referencia { get; set; }
        public double importCobrament { get; set; }
    }
}
