/*
 * Loads the contact-data popup for a logged-in session and reports failures as error fields on a
 * TaskGenericResponse. The repository is resolved once in the constructor, but the AppSession is
 * looked up on each call, so the login state is read when Execute runs. Only a session whose
 * LoginType is Logged reaches the repository; any other login type returns at once with Data null.
 */
using System;
using System.Threading.Tasks;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.ContactData;
using DRADETO.Domain.Repository;
using ServiceLocator;
namespace DRADETO.Domain.UseCase
{
    public class GetContactDataPopupUseCase
    {

        private readonly IContactDataRepository contactDataRepository;

        public GetContactDataPopupUseCase()
        {
            contactDataRepository = Locator.Current.GetService<IContactDataRepository>();
        }

        public async Task<TaskGenericResponse<ContactDataPopup>> Execute(int daysToReminderDC)
        {
            var response = new TaskGenericResponse<ContactDataPopup>();
            try
            {               
                // Resolved inside the try block, so an exception from the lookup or from reading
                // LoginType is mapped to an error response just like a repository failure.
                var currentSession = Locator.Current.GetService<AppSession>();

                if (currentSession.LoginType == LoginType.Logged)
                {
                    var result = await contactDataRepository
                    .GetContactDataPopup(daysToReminderDC);
                    response.Data = result;
                    return response;
                }
                // Not logged in: Data is null and no error field is assigned here, so callers get
                // an empty result rather than an error.
                response.Data = null;

                return response;
            }
            catch (Exception ex)
            {
                // ApiException is tested before NoConnectionException and the first match wins;
                // other exceptions get the generic code and fixed title and message strings.
                if (ex is ApiException)
                {
                    var apiException = ex as ApiException;
                    response.ErrorCode = apiException!.Code;
                    response.TitleMessage = apiException.TitleError;
                    response.Message = apiException.SubtitleError;
                }
                else if (ex is NoConnectionException)
                {
                    var noConnectionException = ex as NoConnectionException;
                    response.TitleMessage = noConnectionException!.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = ex.Message;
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
