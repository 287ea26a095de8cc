/*
 * Summarizes one filing in a list of results: concept, year, period, proof numbers, procedure,
 * status, filer and amount due. Unlike TaxFiledDetail, FiledDate here is a non-nullable DateTime
 * and MeritDate is plain text, so the two classes handle dates differently. PagedTaxFiledHeader
 * groups these into pages.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class TaxFiledHeader
    {
        public string Concept { get; set; } // Concepto tributario
        public string ConceptCode { get; set; } // Concepto tributario
        public string Year { get; set; } // Ejercicio (Año) del tributo
        public string Origin { get; set; }
        public DateTime FiledDate { get; set; } // Fecha de presentación
        public string MeritDate { get; set; } // Fecha de mérito
        public string Period { get; set; } // Periodo
        public string ProofNumber { get; set; } // Numero de justificante
        public string CompleteProofNumber { get; set; } // Numero completo de justificante
        public string Procedure { get; set; } // Tramite
        public string ProcedureCode { get; set; } // Tramite
        public string Status { get; set; } // Estado
        public string GroupCode { get; set; } //  Codigo de grupo en BBDD
        public FilerPerson FilerPerson { get; set; } // Persona declarante Name - NIF
        public string TaxFiledCode { get; set; } // Código de la declaración asociada al justificante.
        public double Total { get; set; } // Cuota a ingresar
    }
}
