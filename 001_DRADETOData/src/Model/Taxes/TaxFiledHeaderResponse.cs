/*
 * Summarises one filed tax as settable properties with no logic.
 */
using System;

namespace DRADETO.Data.Model.Taxes
{
    public class TaxFiledHeaderResponse
    {
        public string concepto { get; set; }
        public string codigoConcepto { get; set; }
        public string ejercicio { get; set; }
        public string origen { get; set; }
        /// <summary>
        /// fechaPresentacion is a non-nullable DateTime, while fechaMeritacion just below is kept
        /// as raw text and is not parsed here.
        /// </summary>
        public DateTime fechaPresentacion { get; set; }
        public string fechaMeritacion { get; set; }
        public string periodo { get; set; }
        public string numJustificante { get; set; }
        public string numJustificanteCompl { get; set; }
        public string tramite { get; set; }
        public string codigoTramite { get; set; }
        public string estado { get; set; }
        public string codiAgrupador { get; set; }
        public TaxFiledFilerPersonResponse presentador { get; set; }
        /// <summary>
        /// These two have the same names and types as in TaxFiledDetailResponse.
        /// </summary>
        public string idDetallEntitat { get; set; }
        public double totalIngressar { get; set; }
    }
}
