/*
 * Reads the electronic-notification check from the contact-data repository into a
 * TaskGenericResponse, for logged-in sessions only. The repository is resolved at construction,
 * and the session on each call. When the session is not logged in, Data is null and no error is
 * written. Otherwise the repository's result is stored, and exceptions from the session lookup or
 * the repository call are mapped to error fields by type.
 */
using System;
using System.Threading.Tasks;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.ContactData;
using DRADETO.Domain.Repository;

namespace DRADETO.Domain.UseCase
{
    public class GetContactDataCheckElectronicNotifcationsUseCase
    {
        private readonly IContactDataRepository contactDataRepository;

        public GetContactDataCheckElectronicNotifcationsUseCase()
        {
            // The lookup runs once in the constructor, so the contact-data repository must be
            // registered beforehand.
            contactDataRepository = ServiceLocator.DependencyResolverMixins.GetService<IContactDataRepository>(ServiceLocator.Locator.Current);
        }

        public async Task<TaskGenericResponse<ContactDataCheckNotications>> Execute()
        {
            TaskGenericResponse<ContactDataCheckNotications> response = new TaskGenericResponse<ContactDataCheckNotications>();

            try
            {
                // Keeping this lookup in the try sends a failure to resolve the session to the
                // generic error branch.
                AppSession session = ServiceLocator.DependencyResolverMixins.GetService<AppSession>(ServiceLocator.Locator.Current);

                // The repository is called only when LoginType equals Logged.
                if (session.LoginType == LoginType.Logged)
                {
                    // Service to obtain data
                    var result = await contactDataRepository.GetCheckElectronicNotifications();

                    // The result is stored as returned, with no null check and no Messages.
                    response.Data = result;

                    return response;
                }
                else
                {
                    // The not-logged-in case is marked only by null Data. The error fields stay
                    // untouched, so callers must check for null themselves.
                    response.Data = null;
                    return response;
                }
            }
            catch (Exception e)
            {
                // Generic Errors and messages informed in the interface
                if (e is ApiException apiException)
                {
                    // ApiException is tested first, so its code and texts are used whenever it
                    // matches.
                    response.ErrorCode = apiException.Code;
                    response.TitleMessage = apiException.TitleError;
                    response.Message = apiException.SubtitleError;
                }
                else if (e is NoConnectionException connectionException)
                {
                    response.TitleMessage = connectionException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                }
                else
                {
                    // Unrecognised exceptions share these fixed strings and the generic error
                    // code.
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }

                // A response comes back on failure too. Nothing is rethrown.
                return response;
            }
        }
    }
}
