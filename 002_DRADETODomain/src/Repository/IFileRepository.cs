/*
 * Downloads the file at a URL, returning a FileResponse asynchronously.
 */
using DRADETO.Domain.Model.Base;

namespace DRADETO.Domain.Repository
{
    public interface IFileRepository
    {
        Task<FileResponse> DownloadFile(string url);
    }
}
