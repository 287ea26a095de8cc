/*
 * Debt models. DebtsRequest pairs a DebtsFilter with the shared RequestOptions, and DebtsResponse
 * returns one page of DebtsData with its size and an optional total. DebtDocumentData carries a
 * document as base64 text along with its identifiers. The amount fields are doubles and the debt
 * codes are longs, so debt codes beyond the int range fit.
 */
namespace DRADETO.Data.Model.Debts;

public class DebtDocumentData
{
    public string base64 { get; set; }
    public string codTipi { get; set; }
    public string csv { get; set; }
    public string idPadoct { get; set; }
}

public class DebtsData
{
    public long codDeute { get; set; }
    public string concepteTributari { get; set; }
    public bool esDeuteDRADETO { get; set; }
    /// <summary>
    /// This is the only DateTime in DebtsData; dataMeritacio stays a string, so the two dates are
    /// handled differently by whoever reads them.
    /// </summary>
    public DateTime dataVencimentValo { get; set; }
    public string dataMeritacio { get; set; }
    public string idLiex { get; set; }
    public string idObtr { get; set; }
    public double importCostes { get; set; }
    public double importIngressat { get; set; }
    public double importInteressos { get; set; }
    public double importPendent { get; set; }
    public double importPrincipal { get; set; }
    public double importRecarrec { get; set; }
    public long numeroExpeDeute { get; set; }
    public string organEmissor { get; set; }
    public string referenciaOOEE { get; set; }
    public bool enFaseEmbargament { get; set; }
    public bool teTrava { get; set; }
    public bool teFraccionament { get; set; }
    public string idInternJustificant { get; set; }
    public string estatDeute { get; set; }
    public string dadesAdicionals { get; set; }
}

/// <summary>
/// The filter's single switch; a default instance leaves filtrarPendents false.
/// </summary>
public class DebtsFilter
{
    public bool filtrarPendents { get; set; }
}

public class DebtsRequest
{
    public DebtsFilter filter { get; set; }
    public RequestOptions options { get; set; }
}

public class DebtsResponse
{
    public IEnumerable<DebtsData> results { get; set; }
    /// <summary>
    /// Nullable, unlike size, so a missing total stays distinct from a total of zero.
    /// </summary>
    public int? total { get; set; }
    public int size { get; set; }
}
