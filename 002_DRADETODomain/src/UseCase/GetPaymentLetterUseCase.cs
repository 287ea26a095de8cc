/*
 * Retrieves a payment letter through one of two repository lookups chosen by searchBy, then stamps
 * the returned letter with a RequestInfo that records the search arguments. RECEIPT searches use
 * the NIF, receipt number and amount. Every other SearchBy value uses identifier, reference and
 * amount, plus the optional extra triple. Exceptions are converted into error fields on the
 * response.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Repository;
using ServiceLocator;

namespace DRADETO.Domain.UseCase
{
    public class GetPaymentLetterUseCase
    {
        private readonly IPaymentsRepository paymentsRepository;


        public GetPaymentLetterUseCase()
        {
            paymentsRepository = Locator.Current.GetService<IPaymentsRepository>();
        }

        /// <summary>
        /// The Ex parameters default to null and 0, and they are sent to the repository only on the
        /// non-RECEIPT path.
        /// </summary>
        public async Task<TaskGenericResponse<PaymentLetter>> Execute(string nif, string numJustificant,
            string identificador, string referencia, double import, SearchBy searchBy, string identificadorEx = null,
            string referenciaEx = null, double importEx = 0)
        {
            var response = new TaskGenericResponse<PaymentLetter>();
            try
            {
                if (searchBy == SearchBy.RECEIPT)
                {
                    var repositoryResponse =
                        await paymentsRepository.GetGaudiPaymentLetter(nif, numJustificant, import);
                    // RequestInfo keeps the original inputs alongside the letter. On this path the
                    // Ex fields are left unset even if values were passed in. A null Response
                    // would throw here and surface as the generic error.
                    repositoryResponse.Response.RequestInfo = new RequestInfo
                    {
                        Nif = nif,
                        NumJustificant = numJustificant,
                        Identificador = identificador,
                        Referencia = referencia,
                        Import = import,
                        SearchBy = searchBy
                    };
                    response.Data = repositoryResponse.Response;
                    response.Messages = repositoryResponse.Messages;
                }
                else
                {
                    // Any searchBy other than RECEIPT lands here, so a new enum value would fall
                    // into this lookup unless a branch is added for it.
                    var repositoryResponse = await paymentsRepository.GetEspriuPaymentLetter(identificador, referencia,
                        import, identificadorEx, referenciaEx, importEx);
                    // Here every argument of the call, including the Ex values, is recorded. A
                    // letter found this way therefore carries the complete request, unlike one
                    // found by receipt.
                    repositoryResponse.Response.RequestInfo = new RequestInfo
                    {
                        Nif = nif,
                        NumJustificant = numJustificant,
                        Identificador = identificador,
                        Referencia = referencia,
                        Import = import,
                        SearchBy = searchBy,
                        IdentificadorEx = identificadorEx,
                        ReferenciaEx = referenciaEx,
                        ImportEx = importEx
                    };
                    response.Data = repositoryResponse.Response;
                    response.Messages = repositoryResponse.Messages;
                }

                return response;
            }
            catch (Exception e)
            {
                if (e is ApiException exApk)
                {
                    response.ErrorCode = exApk.Code;
                    response.TitleMessage = exApk.TitleError;
                    response.Message = exApk.SubtitleError;
                }
                else if (e is NoConnectionException exNc)
                {
                    response.TitleMessage = exNc.TitleError;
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
