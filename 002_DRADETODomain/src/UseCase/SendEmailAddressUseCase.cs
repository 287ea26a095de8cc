/*
 * Sends an email address to the edit data repository and returns the repository's boolean result
 * as Data, along with its Messages. Exceptions become error fields on the response; in that case
 * Data keeps the default false.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase;

public class SendEmailAddressUseCase
{
    private readonly IEditDataRepository editDataRepository;

    public SendEmailAddressUseCase()
    {
        editDataRepository = Locator.Current.GetService<IEditDataRepository>();
    }

    public async Task<TaskGenericResponse<bool>> Execute(string emailAddress)
    {
        var response = new TaskGenericResponse<bool>();
        try
        {
            // The address is passed through unchanged; any format check happens outside this
            // method.
            var request = await editDataRepository.SendEmailAddress(emailAddress);
            response.Data = request.Response;
            response.Messages = request.Messages;

            return response;
        }
        catch (Exception e)
        {
            // API errors keep their code and texts, connection errors get the no-internet code,
            // and all others get the generic keys.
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
