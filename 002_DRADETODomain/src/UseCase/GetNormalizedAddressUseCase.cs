/*
 * Sends the twelve address parts to the edit-data repository's postal address lookup and copies
 * its Response and Messages into a TaskGenericResponse. Any exception is turned into error fields
 * on the same response object, so the method completes with a response instead of throwing.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase
{
    public class GetNormalizedAddressUseCase
    {
        private readonly IEditDataRepository editDataRepository;


        public GetNormalizedAddressUseCase()
        {
            editDataRepository = Locator.Current.GetService<IEditDataRepository>();
        }

        public async Task<TaskGenericResponse<AddressReceived>> Execute(
            string streetType,
            string streetName,
            string numType,
            string num,
            string province,
            string municipality,
            string zipCode,
            string codTvia,
            string codTnum,
            string codMunicipality,
            string codProvince,
            string country)
        {
            var response = new TaskGenericResponse<AddressReceived>();
            try
            {
                // Arguments are passed by position in the same order as the parameters. Since all
                // of them are strings, swapping two here would still compile.
                var repositoryResponse = await editDataRepository.GetPostalAddress(streetType, streetName,
                    numType, num, province, municipality, zipCode, codTvia, codTnum, codMunicipality, codProvince,
                    country);

                response.Data = repositoryResponse.Response;
                response.Messages = repositoryResponse.Messages;

                return response;
            }
            catch (Exception e)
            {
                // An ApiException supplies its own code, title and subtitle. A
                // NoConnectionException keeps its title and message but gets the fixed no-internet
                // code. Anything else gets a generic code and fixed strings. Data is not assigned
                // on these paths.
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
