/*
 * Cancels a payment by its identifier through the payments repository and returns only the
 * messages the repository reports. Exceptions become error fields through the same three-way
 * mapping used by the other remote operations.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase
{
    public class CancelPaymentUseCase
    {
        private readonly IPaymentsRepository paymentsRepository;

        public CancelPaymentUseCase()
        {
            paymentsRepository = ServiceLocator.Locator.Current.GetService<IPaymentsRepository>();
        }

        public async Task<TaskGenericResponse> Execute(string idPayment)
        {
            TaskGenericResponse response = new TaskGenericResponse();
            try
            {
                var result = await this.paymentsRepository.CancelPayment(idPayment);
                // Only Messages is copied. A null result makes this access throw, which ends in
                // the generic branch.
                response.Messages = result.Messages;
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
                    // Connectivity failures keep the exception's title and message but get the
                    // fixed no-internet code in place of their own.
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
