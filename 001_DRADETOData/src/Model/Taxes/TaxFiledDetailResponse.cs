/*
 * Holds the full detail of one filed tax as settable properties with no logic. presentador and
 * subjectePassiu use TaxFiledFilerPersonResponse, and documentsRelacionats uses
 * TaxFiledDocumentResponse.
 */
using System;
using System.Collections.Generic;

namespace DRADETO.Data.Model.Taxes
{
    public class TaxFiledDetailResponse
    {
        public string idDetallEntitat { get; set; }
        public string numJustificant { get; set; }
        public string numJustificantCompl { get; set; }
        public string idDetallEntitatCompl { get; set; }
        /// <summary>
        /// Only these two dates are nullable, so an absent value stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? dataPresentacio { get; set; }
        public DateTime? dataMeritacio { get; set; }
        public string numExpedient { get; set; }
        public string codiPeriode { get; set; }
        public string codiOficinaPresentacio { get; set; }
        public string codiOficinaCompetent { get; set; }
        public string codiModelOrig { get; set; }
        public string marcaComplementaria { get; set; }
        public string exercici { get; set; }
        public string codiEstatAutoliquidacio { get; set; }
        public string codiImpost { get; set; }
        /// <summary>
        /// A double, unlike the code and number fields around it, which are all kept as strings.
        /// </summary>
        public double totalIngressar { get; set; }
        public string codiCanalPresentacio { get; set; }
        public string codiTarifa { get; set; }
        public string codiTarifaOrig { get; set; }
        public string noSubjecta { get; set; }
        public string complementariValidat { get; set; }

        public TaxFiledFilerPersonResponse presentador { get; set; }
        /// <summary>
        /// There is one presentador but a collection of subjectePassiu entries; both collections
        /// stay null unless something assigns them.
        /// </summary>
        public IEnumerable<TaxFiledFilerPersonResponse> subjectePassiu { get; set; }
        public IEnumerable<TaxFiledDocumentResponse> documentsRelacionats { get; set; }
    }
}
