/*
 * Requests one page of filed tax headers for a tax code and year, starting at a given element, and
 * wraps the page in a TaskGenericResponse. Errors become response fields rather than exceptions.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using ServiceLocator;
using DRADETO.Domain.Model.Taxes;

namespace DRADETO.Domain.UseCase
{
    public class GetTaxesFiledHeaderUseCase
    {
        private readonly ITaxesRepository taxesRespository;

        public GetTaxesFiledHeaderUseCase()
        {
            taxesRespository = Locator.Current.GetService<ITaxesRepository>();
        }

        /// <summary>
        /// firstElement is forwarded unchanged as the starting position of the page. The use case
        /// does not check it for negative values or against the total.
        /// </summary>
        public async Task<TaskGenericResponse<PagedTaxFiledHeader>> Execute(string taxCode, string year,
            int firstElement)
        {
            var response = new TaskGenericResponse<PagedTaxFiledHeader>();
            try
            {
                // The repository returns the paged model itself, so there are no Messages to copy
                // and Data is set to it directly.
                var repositoryResponse =
                    await taxesRespository.GetPagedTaxesFiledHeader(taxCode, year, firstElement);
                response.Data = repositoryResponse;

                return response;
            }
            catch (Exception e)
            {
                // The failure branches follow the same pattern as the other use cases: API values,
                // the no-internet code, or fixed generic strings.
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
