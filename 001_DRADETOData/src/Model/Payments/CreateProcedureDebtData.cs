/*
 * Identifies one debt by an idLiex string and two long numeric codes.
 */
namespace DRADETO.Data.Model.Payments
{
    public class CreateProcedureDebtData
    {
        public string idLiex { get; set; }
        public long numeroExpeDeute { get; set; }
        public long codDeute { get; set; }
    }
}
