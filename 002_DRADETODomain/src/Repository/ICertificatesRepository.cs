/*
 * Fetches certificate types and languages for a language, and a type's detail. It also emails a
 * list of CSV codes, and only that call wraps its bool in RepositoryResponse.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Certificates;

namespace DRADETO.Domain.Repository
{
    public interface ICertificatesRepository
    {
        Task<IEnumerable<CertificateType>> GetCertificicateTypes(string lang);

        Task<IEnumerable<CertificateLanguage>> GetCertificicateLanguages(string lang);

        Task<CertificateDetail> GetCertificateDetail(string certificateType, string lang);

        Task<RepositoryResponse<bool>> SendEmailDocuments(string email, List<string> listCsv);
    }
}
