/*
 * Sends pending debts to the payments repository to create one payment procedure and returns that
 * procedure with any repository messages. The debts are forwarded exactly as given, with no
 * filtering, counting or empty check, so an empty sequence reaches the repository unchanged.
 * Failures never escape; they come back as a code, a title and a message.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase
{
    /// <summary>
    /// Caso de uso para creación de justificante de un trámite de pago a partir de las deudas pendientes del ciudadano
    /// </summary>
    public class CreateProcedureFromDebtsUseCase
    {
        private readonly IPaymentsRepository paymentsRepository;

        public CreateProcedureFromDebtsUseCase()
        {
            paymentsRepository = ServiceLocator.Locator.Current.GetService<IPaymentsRepository>();
        }

        public async Task<TaskGenericResponse<ProcedureInfo>> Execute(IEnumerable<DebtInfo> debts)
        {
            TaskGenericResponse<ProcedureInfo> response = new TaskGenericResponse<ProcedureInfo>();

            try
            {
                var procedureResponse = await this.paymentsRepository.CreateProcedure(debts);

                // The repository answer carries both parts: Response goes to Data and Messages is
                // copied alongside, so both are present on success.
                response.Data = procedureResponse.Response;
                response.Messages = procedureResponse.Messages;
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
                    response.TitleMessage = noConnectionException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                }
                else
                {
                    // The generic branch uses fixed key strings rather than the exception's text,
                    // so the original error detail is not passed on to the caller.
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }
                return response;
            }
        }
    }
}
