/*
 * Downloads a file from a URL through the file repository and returns it wrapped in a response
 * object, with exceptions turned into error fields instead of thrown. The repository is resolved
 * from the service locator when the object is built.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase
{
    public class DownloaFileUseCase
    {
        private readonly IFileRepository fileRepository;

        public DownloaFileUseCase()
        {
            fileRepository = ServiceLocator.Locator.Current.GetService<IFileRepository>();
        }

        public async Task<TaskGenericResponse<FileResponse>> Execute(string url)
        {
            var response = new TaskGenericResponse<FileResponse>();
            try
            {
                // The URL is forwarded unchanged and the repository's file response goes straight
                // into Data, which stays unset on failure.
                var result = await this.fileRepository.DownloadFile(url);
                response.Data = result;
                return response;
            }
            catch (Exception e)
            {
                if (e is ApiException apiException)
                {
                    response.ErrorCode = apiException.Code;
                    response.TitleMessage = apiException.TitleError;
                    response.Message = apiException.SubtitleError;
                }
                else if (e is NoConnectionException noConnectionException)
                {
                    // A lost connection gives the fixed no-internet code with the exception's own
                    // title and message.
                    response.TitleMessage = noConnectionException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                }
                else
                {
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }
                return response;
            }
        }
    }
}
