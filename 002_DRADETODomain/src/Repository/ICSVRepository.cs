/*
 * Looks up a CSV code asynchronously, also taking a recaptcha header value.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.CSV;

namespace DRADETO.Domain.Repository
{
    public interface ICSVRepository
    {
        Task<RepositoryResponse<CSVInfo>> GetCSV(string csv, string recaptchaHeaderValue);
    }
}
