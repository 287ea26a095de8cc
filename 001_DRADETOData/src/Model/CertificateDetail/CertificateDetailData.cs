/*
 * Flat holder for a certificate detail: string fields plus a double importTotal and an integer
 * resposta.
 */
namespace DRADETO.Data.Model.CertificateDetail;

public class CertificateDetailData
{
    public string dataCaducitat { get; set; }
    public string csv { get; set; }
    public string document { get; set; }
    public string formatDocument { get; set; }

    public double importTotal { get; set; }
    public int resposta { get; set; }
}
