/*
 * An id/label pair for one certificate type option.
 */
namespace DRADETO.Data.Model.Certificates;

public class CertificateTypeData
{
    public string id { get; set; }
    public string label { get; set; }
}
