/*
 * An id/label pair for one certificate language option.
 */
namespace DRADETO.Data.Model.Certificates;

public class CertificateLanguageData
{
    public string id { get; set; }
    public string label { get; set; }
}
