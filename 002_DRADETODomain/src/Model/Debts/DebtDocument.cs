/*
 * Document given as Base64 content plus CodTipi, Csv and IdPadoct strings.
 */
namespace DRADETO.Domain.Model.Debts;

public class DebtDocument
{
    public string Base64 { get; set; }
    public string CodTipi { get; set; }
    public string Csv { get; set; }
    public string IdPadoct { get; set; }
}
