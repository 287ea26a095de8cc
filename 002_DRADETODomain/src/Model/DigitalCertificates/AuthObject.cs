/*
 * Pairs a private key and a certificate chain, both typed only as object.
 */
namespace DRADETO.Domain.Model.DigitalCertificates;

public class AuthObject
{
    public object PrivateKey { get; set; }
    public object CertificateChain { get; set; }
}
