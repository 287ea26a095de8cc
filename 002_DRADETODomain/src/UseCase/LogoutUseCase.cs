/*
 * Signs the user out through the logout repository and returns the repository's Response string as
 * Data. Exceptions become error fields on the response instead of being thrown.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase;
public class LogoutUseCase
{
    private readonly ILogoutRepository logoutRepository;

    public LogoutUseCase()
    {
        // Written fully qualified because this file does not import the ServiceLocator namespace.
        logoutRepository = ServiceLocator.Locator.Current.GetService<ILogoutRepository>();
    }

    public async Task<TaskGenericResponse<string>> Execute()
    {
        var response = new TaskGenericResponse<string>();
        try
        {
            var request = await logoutRepository.Logout();
            // Only Response is copied; any Messages on the result are not passed to the caller.
            response.Data = request.Response;

            return response;
        }
        catch (Exception e)
        {
            // API errors keep their code and texts, connection errors get the no-internet code,
            // and anything else gets the generic keys.
            switch (e)
            {
                case ApiException appException:
                    response.ErrorCode = appException.Code;
                    response.TitleMessage = appException.TitleError;
                    response.Message = appException.SubtitleError;
                    break;
                case NoConnectionException connException:
                    response.TitleMessage = connException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                    break;
                default:
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                    break;
            }
            return response;
        }
    }
}
