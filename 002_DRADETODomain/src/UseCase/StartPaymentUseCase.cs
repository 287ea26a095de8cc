/*
 * Starts the payment identified by idPayment through the payments repository. The response carries
 * no Data, only the repository's Messages on success or error fields on failure.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase;

public class StartPaymentUseCase
{
    /// <summary>
    /// Resolved once from the service locator; each Execute call on this instance uses it.
    /// </summary>
    private readonly IPaymentsRepository paymentsRepository;

    public StartPaymentUseCase()
    {
        paymentsRepository = Locator.Current.GetService<IPaymentsRepository>();
    }

    public async Task<TaskGenericResponse> Execute(string idPayment)
    {
        var response = new TaskGenericResponse();
        try
        {
            // The id is forwarded unchanged, and only the result's Messages reach the caller.
            var request = await paymentsRepository.StartPayment(idPayment);
            response.Messages = request.Messages;

            return response;
        }
        catch (Exception e)
        {
            // API errors keep their code and texts, connection loss gets the no-internet code, and
            // any other exception gets the generic keys.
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
