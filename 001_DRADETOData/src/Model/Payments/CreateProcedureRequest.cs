/*
 * Holds the settable fields for creating a procedure. identificadorEx, referenciaEx and importEx
 * repeat the shape of the unsuffixed three, with both amounts as double.
 */
namespace DRADETO.Data.Model.Payments
{
    public class CreateProcedureRequest
    {
        public string subjectePassiuNif { get; set; }
        public string numJustificant { get; set; }
        public string referencia { get; set; }
        public string identificador { get; set; }
        public double import { get; set; }
        public string identificadorEx { get; set; }
        public string referenciaEx { get; set; }
        public double importEx { get; set; }

    }
}
