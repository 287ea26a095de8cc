/*
 * Fetches a CSV record by identifier from the remote API and maps it to a domain CSVInfo. The
 * mapped content and the messages returned by HandleError come back together in one
 * RepositoryResponse.
 */
using DRADETO.Domain.Model;
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Repository;
using DRADETO.Domain.Model.CSV;
using DRADETO.Data.Model.Mapper;
using DRADETO.Domain.Model.Base;
using DRADETO.Data.Model.CSV;

namespace DRADETO.Data.Repository;

public class CSVRepository : ApiBaseService, ICSVRepository
{
    public async Task<RepositoryResponse<CSVInfo>> GetCSV(string csv, string recaptchaHeaderValue)
    {
        var response = new RepositoryResponse<CSVInfo>();

        // The csv argument fills the placeholder in the combined endpoint and path template;
        // string.Format inserts it as given, without escaping.
        var url = string.Format(DataConstants.Endpoint + DataConstants.CSV_URL, csv);

        // Uses the plain call rather than the session call, with explicit positional options and
        // the caller's reCAPTCHA header value in the last position.
        var webResponse = await MakeHttpCall<CSVResponse, string>(url,
                                                       HttpVerbMethod.Get
                                                       ,null, false, false, "application/json",
                                                       false, false, recaptchaHeaderValue).ConfigureAwait(false);

        response.Messages = HandleError(webResponse);
        response.Response = CSVMapper.MapCSV(webResponse.content);

        return response;
    }
}
