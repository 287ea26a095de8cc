/*
 * The constructor lower-cases lang, so "ES" and "es" give the same idioma. A null lang throws.
 */
namespace DRADETO.Data.Model.Certificates;

public class CertificateDetailRequest
{
    public string codiCertificat { get; set; }
    public string idioma { get; set; }

    public CertificateDetailRequest(string certificateType, string lang)
    {
        this.codiCertificat = certificateType;
        this.idioma = lang.ToLower();
    }
}
