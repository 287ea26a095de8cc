/*
 * Fetches the detail document of a filed tax by document id and places it in a
 * TaskGenericResponse. Exceptions are converted into error fields on that same response.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using ServiceLocator;
using DRADETO.Domain.Model.Taxes;

namespace DRADETO.Domain.UseCase
{
    public class GetTaxesDetailDocumentUseCase
    {
        private readonly ITaxesRepository taxesRespository;

        public GetTaxesDetailDocumentUseCase()
        {
            taxesRespository = Locator.Current.GetService<ITaxesRepository>();
        }

        public async Task<TaskGenericResponse<TaxFiledDetailDocument>> Execute(string documentId)
        {
            var response = new TaskGenericResponse<TaxFiledDetailDocument>();
            try
            {
                // The repository returns the model directly rather than a wrapper. No Messages are
                // copied, and Data is exactly the returned object, null included.
                var repositoryResponse = await taxesRespository.GetTaxDetailDocument(documentId);
                response.Data = repositoryResponse;

                return response;
            }
            catch (Exception e)
            {
                // Data stays unassigned on failure. The code, title and message come from the
                // ApiException, from a NoConnectionException plus the no-internet code, or from
                // fixed generic values.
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
