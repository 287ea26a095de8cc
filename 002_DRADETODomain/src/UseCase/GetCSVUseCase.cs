/*
 * Fetches CSV information for the given csv value through the CSV repository and wraps the outcome
 * in a TaskGenericResponse instead of letting exceptions reach the caller. The repository is
 * resolved from the service locator once, in the constructor, and each Execute call reuses it. On
 * success the repository's Response and Messages are copied into the response. On failure the
 * exception becomes an error code, a title and a message.
 */
using System;
using System.Threading.Tasks;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.CSV;
using DRADETO.Domain.Repository;
using ServiceLocator;
namespace DRADETO.Domain.UseCase
{
    public class GetCSVUseCase
    {
        private readonly ICSVRepository csvRepository;

        public GetCSVUseCase()
        {
            csvRepository = Locator.Current.GetService<ICSVRepository>();
        }

        /// <summary>
        /// Passes csv and recaptchaHeaderValue to the repository unchanged; no null or empty check
        /// is made here.
        /// </summary>
        public async Task<TaskGenericResponse<CSVInfo>> Execute(string csv, string recaptchaHeaderValue)
        {
            var response = new TaskGenericResponse<CSVInfo>();
            try
            {
                var result = await csvRepository
                    .GetCSV(csv, recaptchaHeaderValue);
                response.Data = result.Response;
                response.Messages = result.Messages;
                return response;

            }
            catch (Exception ex)
            {
                // Branches are tested in order and the first matching exception type sets the
                // error fields; anything that is neither ApiException nor NoConnectionException
                // falls through to the generic code with fixed title and message strings.
                if (ex is ApiException apiException)
                {
                    var apiException1 = apiException!;
                    response.ErrorCode = apiException1.Code;
                    response.TitleMessage = apiException1.TitleError;
                    response.Message = apiException1.SubtitleError;
                }
                else if (ex is NoConnectionException noConnectionException)
                {
                    var noConnectionException1 = noConnectionException;
                    response.TitleMessage = noConnectionException1!.TitleError;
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
