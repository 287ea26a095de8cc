/*
 * Certificate result with DataCaducitat, Csv, Document and FormatDocument strings, an ImportTotal
 * amount and an int Resposta.
 */
namespace DRADETO.Domain.Model.Certificates;

public class CertificateDetail
{
	public string DataCaducitat { get; set; }
	public string Csv { get; set; }
	public string Document { get; set; }
	public string FormatDocument { get; set; }
	public double ImportTotal { get; set; }
	public int Resposta { get; set; }
}
