/*
 * Id and Label string pair for one language option.
 */
namespace DRADETO.Domain.Model.Certificates;

public class CertificateLanguage
{
	public string Id { get; set; }
	public string Label { get; set; }
}
