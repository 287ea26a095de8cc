/*
 * Id and Label string pair for one type option.
 */
namespace DRADETO.Domain.Model.Certificates;

public class CertificateType
{
	public string Id { get; set; }
	public string Label { get; set; }
}
