/*
 * Creates a payment procedure from receipt details given field by field and returns the created
 * procedure with any repository messages, turning exceptions into error fields. The eight
 * arguments are forwarded in the order they arrive, so two values of the same type, such as the
 * two amounts, swap silently if a caller mixes them up.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase
{
    /// <summary>
    /// Caso de uso para creación de justificante de un trámite de pago
    /// </summary>
    public class CreateProcedureUseCase
    {
        private readonly IPaymentsRepository paymentsRepository;

        public CreateProcedureUseCase()
        {
            paymentsRepository = ServiceLocator.Locator.Current.GetService<IPaymentsRepository>();
        }

        /// <summary>
        /// The Ex parameters form a second identifier, reference and amount set beside the first,
        /// and nothing here checks or combines them before forwarding.
        /// </summary>
        public async Task<TaskGenericResponse<ProcedureInfo>> Execute(string nif, string numJustificant, string identificador, string referencia, double import, string identificadorEx, string referenciaEx, double importEx)
        {
            TaskGenericResponse<ProcedureInfo> response = new TaskGenericResponse<ProcedureInfo>();

            try
            {
                var procedureResponse = await this.paymentsRepository.CreateProcedure(nif,numJustificant,identificador,referencia,import,identificadorEx,referenciaEx,importEx);

                // On success both Data and Messages come from the repository answer; on failure
                // only the error fields are set.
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
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }
                return response;
            }
        }
    }
}
