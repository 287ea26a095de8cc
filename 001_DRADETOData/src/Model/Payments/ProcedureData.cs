/*
 * Holds four identifier strings for one procedure, with no logic at all.
 */
namespace DRADETO.Data.Model.Payments
{
    public class ProcedureData
    {
        public string idBBDD { get; set; }
        public string refPago { get; set; }
        public string idPagament { get; set; }
        public string idCartaPagament { get; set; }
    }
}
