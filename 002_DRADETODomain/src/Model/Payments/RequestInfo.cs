/*
 * Holds the criteria of a payment lookup: NIF, proof number, identifier, reference and amount, and
 * the SearchBy mode. The fields ending in Ex hold a second set of identifier, reference and
 * amount.
 */
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Utils;

namespace DRADETO.Domain.Model.Payments
{
    public class RequestInfo
    {
        public string Nif { get; set; }
        public string NumJustificant { get; set; }
        public string Identificador { get; set; }
        public string Referencia { get; set; }
        public double Import { get; set; }
        public SearchBy SearchBy { get; set; }
        public string IdentificadorEx { get; set; }
        public string ReferenciaEx { get; set; }
        public double ImportEx { get; set; }
    }
}
