/*
 * Normalises a postal address, submits a normalised address for processing and posts an email
 * address, all through session calls. Every method builds a RepositoryResponse, stores
 * HandleError's result in Messages and sets Response from the content. Callers therefore receive
 * the messages and the data together.
 */
using DRADETO.Domain.Model;
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Repository;
using DRADETO.Data.Model.EditData;
using DRADETO.Domain.Model.EditData;
using DRADETO.Data.Model.Mapper;
using DRADETO.Domain.Model.Base;
using DRADETO.Data.Model;

namespace DRADETO.Data.Repository;

public class EditDataRepository : ApiBaseService, IEditDataRepository
{
    /// <summary>
    /// Takes both free-text address parts and their coded counterparts, and both travel side by
    /// side in the request.
    /// </summary>
    public async Task<RepositoryResponse<AddressReceived>> GetPostalAddress(string streetType, string streetName, 
                                                                             string numType,   string num, string province,
                                                                             string municipality,   string zipCode,
                                                                             string codTvia, string codTnum, string codMunicipality, string codProvince, string country)
    {
        var response = new RepositoryResponse<AddressReceived>();

        var url = DataConstants.Endpoint + DataConstants.NormalizedAddressURL;

        // Maps the English parameter names onto the API's field names. country is not part of the
        // request.
        var request = new PostalAddressData()
        {
            provincia = province,
            municipi = municipality,
            tvia = streetType,
            via = streetName,
            tnum = numType,
            cp = zipCode,
            num = num,
            codMunicipiHomoge = codMunicipality,
            codProvinciaHomoge = codProvince,
            codTnumHomoge = codTnum, 
            codTviaHomoge = codTvia
        };

        var webResponse = await MakeSessionHttpCall<BaseResponse<AddressReceivedData>, PostalAddressData>(url, 
                                                                                                          HttpVerbMethod.Post,
                                                                                                          request)
                                            .ConfigureAwait(false);

        response.Messages = HandleError(webResponse);

        // country goes to the mapper alongside the content instead of being sent to the API.
        response.Response = EditDataMapper.MapAddressReceived(webResponse.content, country);

        return response;
    }

    public async Task<RepositoryResponse<ProcessedInformation>> GetProcessedInfo(AddressNormalized addressNormalized)
    {
        var response = new RepositoryResponse<ProcessedInformation>();

        var url = DataConstants.Endpoint + DataConstants.TramitedAddressURL;

        // The request object is built directly from the normalised address by its constructor.
        var request = new ProcessedAddressData(addressNormalized);

        var webResponse = await MakeSessionHttpCall<BaseResponse<ProcessedInformationData>, ProcessedAddressData>(url,
                                                                                                          HttpVerbMethod.Post,
                                                                                                          request)
                                            .ConfigureAwait(false);

        response.Messages = HandleError(webResponse);

        response.Response = EditDataMapper.MapProcessedInformation(webResponse.content);

        return response;
    }

    public async Task<RepositoryResponse<bool>> SendEmailAddress(string emailAddress)
    {
        var response = new RepositoryResponse<bool>();

        // The email address is placed in the URL and no request object is sent with the POST.
        // string.Format does not escape it, so characters such as '+' or '&' end up in the URL
        // literally.
        var url = string.Format(DataConstants.Endpoint + DataConstants.SendEmailAddressURL, emailAddress);

        var webResponse = await MakeSessionHttpCall<BaseResponse<bool>, string>(url, 
                                                                  HttpVerbMethod.Post)
                                            .ConfigureAwait(false);

        response.Messages = HandleError(webResponse);

        // The boolean content is returned directly, with no mapper.
        response.Response = webResponse.content;

        return response;
    }
}
