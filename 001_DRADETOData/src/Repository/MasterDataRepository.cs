/*
 * Loads reference lists for address forms: countries, provinces, municipalities, zip codes, number
 * types and road types. Every method is a plain GET that wraps HandleError's messages and the
 * EditDataMapper result in a RepositoryResponse. Three of the lookups take an id, which is
 * formatted into their path template.
 */
using DRADETO.Domain.Model;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Repository;
using DRADETO.Data.Model.EditData;
using DRADETO.Domain.Model.EditData;
using DRADETO.Data.Model.Mapper;
using DRADETO.Domain.Model.Base;
using DRADETO.Data.Model;

namespace DRADETO.Data.Repository;

public class MasterDataRepository : ApiBaseService, IMasterDataRepository
{
    /// <summary>
    /// Returns a single Country built from CountryData, while the other lookups return lists.
    /// </summary>
    public async Task<RepositoryResponse<Country>> GetCountries()
    {
        var response = new RepositoryResponse<Country>();

        var url = DataConstants.Endpoint + DataConstants.CountriesURL;

        // Uses the plain call rather than the session call, as every lookup in this class does.
        var webResponse = await MakeHttpCall<BaseResponse<CountryData>, string>(url,
                                                       HttpVerbMethod.Get)
                                        .ConfigureAwait(false);

        // Messages are captured first and returned in the same response as the mapped content.
        response.Messages = HandleError(webResponse);


        response.Response = EditDataMapper.MapCountry(webResponse.content);

        return response;

    }

    public async Task<RepositoryResponse<IEnumerable<Municipality>>> GetMunicipalities(string id)
    {
        var response = new RepositoryResponse<IEnumerable<Municipality>>();

        // The id is formatted into the path template first and the endpoint is prefixed
        // afterwards, the reverse of the other repositories. Braces in the endpoint are therefore
        // never treated as placeholders.
        var url = DataConstants.Endpoint + string.Format(DataConstants.MunicipalityURL, id);

        var webResponse = await MakeHttpCall<BaseResponse<IEnumerable<MunicipalityData>>, string>(url,
                                                                      HttpVerbMethod.Get)
                                        .ConfigureAwait(false);

        response.Messages = HandleError(webResponse);


        response.Response = EditDataMapper.MapListMunicipalityInfo(webResponse.content);

        return response;
    }

    public async Task<RepositoryResponse<IEnumerable<NumType>>> GetNumTypes()
    {
        var response = new RepositoryResponse<IEnumerable<NumType>>();

        var url = DataConstants.Endpoint + DataConstants.NumTypesURL;

        // Number types take no parameter, and the full list is fetched on each call.
        var webResponse = await MakeHttpCall<BaseResponse<IEnumerable<NumTypeData>>, string>(url,
                                                       HttpVerbMethod.Get)
                                        .ConfigureAwait(false);

        response.Messages = HandleError(webResponse);


        response.Response = EditDataMapper.MapNumTypes(webResponse.content);

        return response;

    }

    public async Task<RepositoryResponse<IEnumerable<Province>>> GetProvinces(string id)
    {
        var response = new RepositoryResponse<IEnumerable<Province>>();

        // Uses the same path-first formatting as GetMunicipalities, with the id filling the
        // ProvincesURL placeholder.
        var url = DataConstants.Endpoint + string.Format(DataConstants.ProvincesURL, id);

        var webResponse = await MakeHttpCall<BaseResponse<IEnumerable<ProvinceData>>, string>(url,
                                                                      HttpVerbMethod.Get)
                                        .ConfigureAwait(false);

        response.Messages = HandleError(webResponse);


        // Turns the ProvinceData list into Province domain items.
        response.Response = EditDataMapper.MapListProvinceyInfo(webResponse.content);


        return response;

    }

    public async Task<RepositoryResponse<IEnumerable<RoadType>>> GetRoadTypes()
    {
        var response = new RepositoryResponse<IEnumerable<RoadType>>();

        var url = DataConstants.Endpoint + DataConstants.RoadTypesURL;

        // Like number types, road types are fetched without any parameter.
        var webResponse = await MakeHttpCall<BaseResponse<IEnumerable<RoadTypeData>>, string>(url,
                                                       HttpVerbMethod.Get)
                                        .ConfigureAwait(false);

        response.Messages = HandleError(webResponse);


        response.Response = EditDataMapper.MapRoadTypes(webResponse.content);

        return response;

    }


    public async Task<RepositoryResponse<IEnumerable<ZipCode>>> GetZipCodes(string id)
    {
        var response = new RepositoryResponse<IEnumerable<ZipCode>>();

        // The id is placed into ZipCodeURL before the endpoint is prefixed.
        var url = DataConstants.Endpoint + string.Format(DataConstants.ZipCodeURL, id);

        var webResponse = await MakeHttpCall<BaseResponse<IEnumerable<ZipCodeData>>, string>(url,
                                                                      HttpVerbMethod.Get)
                                        .ConfigureAwait(false);

        response.Messages = HandleError(webResponse);


        response.Response = EditDataMapper.MapListZipCodeInfo(webResponse.content);

        return response;
    }
}
