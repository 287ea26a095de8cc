/*
 * Asks the payments repository for a card payment URL for one payment id and wraps it in a
 * TaskGenericResponse. The constructor takes the repository from the service locator once. Execute
 * awaits the call, copies Response and Messages from the reply, and turns any exception into
 * ErrorCode, TitleMessage and Message according to its type.
 */
using System;
using System.Threading.Tasks;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;

namespace DRADETO.Domain.UseCase
{
    public class GetCardPayUrlUseCase
    {
        private readonly IPaymentsRepository paymentsRepository;

        public GetCardPayUrlUseCase()
        {
            // The lookup runs in the constructor, so the registration must already exist when the
            // use case is created.
            paymentsRepository = ServiceLocator.DependencyResolverMixins.GetService<IPaymentsRepository>(ServiceLocator.Locator.Current);
        }

        public async Task<TaskGenericResponse<string>> Execute(string idPayment)
        {
            TaskGenericResponse<string> response = new TaskGenericResponse<string>();

            // Because the call is awaited here, a faulted repository task is caught below.
            try
            {
                // Service to obtain data
                var detailData = await paymentsRepository.GetCardPayUrl(idPayment);

                // View data preparation
                response.Data = detailData.Response;
                // Messages travel with the URL. A null reply would make the Response read throw,
                // and that exception would go to the generic branch.
                response.Messages = detailData.Messages;

                return response;
            }
            catch (Exception e)
            {
                // Generic Errors and messages informed in the interface
                if (e is ApiException apiException)
                {
                    // ApiException is checked before NoConnectionException, so the server's code
                    // and texts win when both types match.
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

                // Callers get a response rather than an exception on every caught failure.
                return response;
            }
        }
    }
}
