/*
 * Downloads a file from a caller-supplied URL with a binary GET. It maps the whole response, not
 * just its content, into a FileResponse.
 */
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Repository;
using DRADETO.Domain.Model.Base;
using DRADETO.Data.Model;
using DRADETO.Data.Model.Mapper;

namespace DRADETO.Data.Repository;

public class FileRepository : ApiBaseService, IFileRepository
{
    /// <summary>
    /// No endpoint is prefixed; the url is used exactly as passed.
    /// </summary>
    public async Task<FileResponse> DownloadFile(string url)
    {
        var response = await MakeHttpBinaryCall<FileResponseData>(url,
                                                                  HttpVerbMethod.Get)
                                    .ConfigureAwait(false);

        HandleError(response);

        return BaseMapper.MapFileResponse(response);

    }
}
