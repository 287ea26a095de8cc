/*
 * Submits a signed-in user's contact preferences through the contact data repository and turns
 * the outcome, or any exception, into a TaskGenericResponse. The repository is resolved once at
 * construction, but the session is read on every Execute, so the login type at call time decides
 * whether anything is sent.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Model;
using DRADETO.Domain.Repository;
using DRADETO.Domain.Services;
using System;
using System.Runtime.InteropServices.JavaScript;
using System.Threading.Tasks;
using DRADETO.Domain.Model.Base;
using ServiceLocator;

namespace DRADETO.Domain.UseCase
{
    public class SubmitContactDataUseCase
    {

        private readonly IContactDataRepository contactDataRepository;

        public SubmitContactDataUseCase()
        {
            contactDataRepository = Locator.Current.GetService<IContactDataRepository>();
        }

        public async Task<TaskGenericResponse<ProcessedInformation>> Execute(string email, string phone, bool rgpd, bool electronicChannel, bool notices)
        {
            TaskGenericResponse < ProcessedInformation >  response = new TaskGenericResponse<ProcessedInformation>();
            try
            {
                // Anonymous sessions skip the call and get a response with null Data and no error
                // fields set.
                if (Locator.Current.GetService<AppSession>().LoginType == LoginType.Logged)
                {
                    var callResponse = await contactDataRepository.SubmitContactData(email, phone,rgpd, electronicChannel, notices);
                    response.Data = callResponse;
                    return response;
                }
                else
                {
                    response.Data = null;
                    return response;
                }
            }
            catch (Exception ex)
            {
                // Exceptions never escape; each kind fills the response differently. ApiException
                // copies its own code and texts. NoConnectionException uses code 800 with its
                // message. Anything else uses code 600 and the generic error localization keys.
                // Example: a dropped connection returns ErrorCode 800 and null Data.
                if (ex is ApiException exception)
                {
                    response.ErrorCode = exception.Code;
                    response.TitleMessage = exception.TitleError;
                    response.Message = exception.SubtitleError;
                }
                else if (ex is NoConnectionException noConnectionException)
                {
                    response.TitleMessage = noConnectionException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = ex.Message;
                }
                else
                {
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }
            }
            return response;
        }
    }
}
