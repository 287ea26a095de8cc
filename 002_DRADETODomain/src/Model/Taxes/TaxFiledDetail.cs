/*
 * Carries the full detail of one tax filing: dates, period, filer and passive filers, offices,
 * status codes, amount and its attached documents. The two read-only properties turn the nullable
 * dates into day/month/year text.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class TaxFiledDetail
    {
        public string TaxFiledCode { get; set; }
        public string ProofNumber { get; set; } // Numero de justificante
        public string CompleteProofNumber { get; set; }

        public string EntityDetailIdComplementary { get; set; }
    
        public DateTime? FiledDate { get; set; } // Fecha de presentación
        public DateTime? MeritDate { get; set; } // Fecha de mérito
    
        public string Year { get; set; }
        public string Period { get; set; }
        public string PeriodDefinition { get; set; }
        public FilerPerson FilerPerson { get; set; }
        /// <summary>
        /// Several persons can appear here, unlike the single FilerPerson above.
        /// </summary>
        public IEnumerable<FilerPerson> PassiveFilerPerson { get; set; }
        public double Total { get; set; }
        public string FilerOfficeCode { get; set; }
        public string OfficeDefinition { get; set; }
        public string ExpedientNumber { get; set; }
        public string PeriodCode { get; set; } // 0A, 0D, 0E, 0F, 0G, 0L, 0M, 0P
        public string CompetentOfficeCode { get; set; }
        public string CompetentOfficeDefinition { get; set; }
        public string OriginalModelCode { get; set; }
        public string ComplementaryCheck { get; set; }
        public string SelfAssesmentStatusCode { get; set; }
        public string SelfAssesmentStatusCodeDefinition { get; set; }
        public string TaxCode { get; set; }
        public string FilerChannelCode { get; set; } //[M,V,T,F,I,S,N]
        public string FeeCode { get; set; }
        public string OriginalFeeCode { get; set; }

        public string NoSubject { get; set; }
        public string ComplementaryValidity { get; set; }

        public IEnumerable<TaxFiledDocument> Documents { get; set; }

        /// <summary>
        /// Builds the text from Day, Month and Year with no zero padding, so 5 July 2023 gives
        /// "5/7/2023". A null FiledDate makes each part empty and gives "//".
        /// </summary>
        public string GetFiledDateWithFormat => $"{FiledDate?.Day}/{FiledDate?.Month}/{FiledDate?.Year}";

        /// <summary>
        /// Same format as the filed date: a MeritDate of 13 November 2023 gives "13/11/2023", and
        /// null gives "//".
        /// </summary>
        public string GetMeritDateWithFormat => $"{MeritDate?.Day}/{MeritDate?.Month}/{MeritDate?.Year}";
    }
}
