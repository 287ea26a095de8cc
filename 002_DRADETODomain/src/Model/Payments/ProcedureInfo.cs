/*
 * Identifiers of a payment procedure; AppSession keeps the current one in PaymentProcedureInfo.
 */
namespace DRADETO.Domain.Model.Payments
{
    public class ProcedureInfo
    {
        public string IdBBDD { get; set; }
        public string RefPago { get; set; }
        public string IdPagament { get; set; }
        public string IdCartaPagament { get; set; }
    }
}
