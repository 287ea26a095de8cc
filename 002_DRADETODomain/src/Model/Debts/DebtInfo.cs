/*
 * One debt record with its amounts, dates, identifiers and status flags.
 */
namespace DRADETO.Domain.Model.Debts;

public class DebtInfo
{
    /// <summary>
    /// CodDeute and NumeroExpeDeute are 64-bit numbers.
    /// </summary>
    public long CodDeute { get; set; }
    public string ConcepteTributari { get; set; }
    public bool EsDeuteDRADETO { get; set; }
    /// <summary>
    /// DataVencimentValo is a DateTime, while DataMeritacio stays a raw string.
    /// </summary>
    public DateTime DataVencimentValo { get; set; }
    public string DataMeritacio { get; set; }
    public string IdLiex { get; set; }
    public string IdObtr { get; set; }
    public double ImportCostes { get; set; }
    public double ImportIngressat { get; set; }
    public double ImportInteressos { get; set; }
    public double ImportPendent { get; set; }
    public double ImportPrincipal { get; set; }
    public double ImportRecarrec { get; set; }
    public long NumeroExpeDeute { get; set; }
    public string OrganEmissor { get; set; }
    public string ReferenciaOOEE { get; set; }

    public bool EnFaseEmbargament { get; set; } // Tramitació cap a embargament o no.
    public bool TeTrava { get; set; }
    public bool TeFraccionament { get; set; }
    public string IdInternJustificant { get; set; }
    /// <summary>
    /// Sums ImportPrincipal, ImportRecarrec, ImportInteressos and ImportCostes, leaving out
    /// ImportIngressat and ImportPendent; e.g. 100, 20, 5 and 3 give 128.
    /// </summary>
    public double TotalDebtImport => ImportPrincipal + ImportRecarrec + ImportInteressos + ImportCostes;
    public string EstatDeute { get; set; }
    public string AdditionalData { get; set; }
}
