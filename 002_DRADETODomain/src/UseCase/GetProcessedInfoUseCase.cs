/*
 * Sends an already normalized address to the edit-data repository to get processed information
 * back. The result is returned with the repository's messages in a TaskGenericResponse. Exceptions
 * are caught and translated into error fields on the response.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Repository;
using ServiceLocator;

namespace DRADETO.Domain.UseCase
{
    public class GetProcessedInfoUseCase
    {
        private readonly IEditDataRepository editDataRepository;
        
        public GetProcessedInfoUseCase()
        {
            editDataRepository = Locator.Current.GetService<IEditDataRepository>();
        }

        public async Task<TaskGenericResponse<ProcessedInformation>> Execute(AddressNormalized addressNormalized)
        {
            var response = new TaskGenericResponse<ProcessedInformation>();
            try
            {
                // The AddressNormalized object is handed over unchanged. This use case does no
                // validation of its contents, so a null argument is left to the repository.
                var repositoryResponse = await editDataRepository.GetProcessedInfo(addressNormalized);

                response.Data = repositoryResponse.Response;
                response.Messages = repositoryResponse.Messages;

                return response;
            }
            catch (Exception e)
            {
                // There are three outcomes. An ApiException copies its code, title and subtitle. A
                // NoConnectionException uses its title and message with the no-internet code.
                // Anything else gets the generic code and fixed strings.
                if (e is ApiException exApk)
                {
                    response.ErrorCode = exApk.Code;
                    response.TitleMessage = exApk.TitleError;
                    response.Message = exApk.SubtitleError;
                }
                else if (e is NoConnectionException exNc)
                {
                    response.TitleMessage = exNc.TitleError;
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
