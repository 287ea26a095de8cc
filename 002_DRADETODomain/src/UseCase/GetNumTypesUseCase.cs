/*
 * Loads the list of number types from the master-data repository and returns it, with the
 * repository's messages, in a TaskGenericResponse. Failures do not propagate: the catch block maps
 * the exception into error fields.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase
{
    public class GetNumTypesUseCase
    {
        private readonly IMasterDataRepository masterDataRepository;


        public GetNumTypesUseCase()
        {
            // Resolved once at construction, so the service must be registered with the locator
            // before this use case is created.
            masterDataRepository = Locator.Current.GetService<IMasterDataRepository>();
        }

        public async Task<TaskGenericResponse<IEnumerable<NumType>>> Execute()
        {
            var response = new TaskGenericResponse<IEnumerable<NumType>>();
            try
            {
                var repositoryResponse = await masterDataRepository.GetNumTypes();

                response.Data = repositoryResponse.Response;
                response.Messages = repositoryResponse.Messages;

                return response;
            }
            catch (Exception e)
            {
                // Errors from the repository map to three outcomes: the API's own code and texts;
                // the fixed no-internet code with the exception's title and message; or a generic
                // code with fixed strings.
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
