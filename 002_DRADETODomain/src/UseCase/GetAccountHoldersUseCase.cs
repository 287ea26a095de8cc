/*
 * Fetches the holders linked to one payment identifier and returns them in a TaskGenericResponse
 * instead of throwing. The constructor resolves the payments repository once from the service
 * locator. Execute awaits one repository call and copies the reply's Response and Messages onto
 * the result. On failure it fills ErrorCode, TitleMessage and Message according to the exception's
 * type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Repository;

namespace DRADETO.Domain.UseCase
{
    public class GetAccountHoldersUseCase
    {
        private readonly IPaymentsRepository paymentsRepository;

        public GetAccountHoldersUseCase()
        {
            // The repository is looked up only once, when the instance is built, so it must
            // already be registered in the current locator before this constructor runs.
            paymentsRepository = ServiceLocator.DependencyResolverMixins.GetService<IPaymentsRepository>(ServiceLocator.Locator.Current);
        }

        public async Task<TaskGenericResponse<IEnumerable<HolderInfo>>> Execute(string idPayment)
        {
            TaskGenericResponse<IEnumerable<HolderInfo>> response = new TaskGenericResponse<IEnumerable<HolderInfo>>();

            // The repository call is awaited inside the try, so a faulted task is rethrown here
            // and turned into error fields by the catch instead of reaching the caller.
            try
            {
                // Service to obtain data
                var detailData = await paymentsRepository.GetAccountHolders(idPayment);

                // View data preparation
                response.Data = detailData.Response;
                // Messages are passed along next to the data. On this path the error fields are
                // not written. A null repository reply would throw when Response is read and would
                // end up in the generic branch.
                response.Messages = detailData.Messages;

                return response;
            }
            catch (Exception e)
            {
                // Generic Errors and messages informed in the interface
                if (e is ApiException apiException)
                {
                    // ApiException is tested first, so an exception matching both types takes this
                    // branch and reports the server's own code, title and subtitle.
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
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }

                // The same response object is returned whether or not the call failed, so callers
                // must inspect ErrorCode or Message to tell failure from success.
                return response;
            }
        }
    }
}
