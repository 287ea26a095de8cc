/*
 * Reads certificate bytes from a path and parses them with a passphrase into CertInfo. It then
 * builds an AuthObject from that CertInfo and passphrase.
 */
using DRADETO.Domain.Model.DigitalCertificates;
namespace DRADETO.Domain.Services
{
    public interface ICertificatesService
    {
        byte[] GetFileFromPath(string path);
        Task<CertInfo> GetCertInfo(byte[] certificateBytes, string passphrase);
        AuthObject GetCertificateObjectToLogin(CertInfo certInfo, string passphrase);
    }
}
