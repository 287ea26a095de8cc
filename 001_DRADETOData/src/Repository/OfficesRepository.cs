/*
 * Provides office data: the full office list, the offices for a given procedure and a maximum
 * distance. The two list methods make plain GETs and return HandleError's messages with
 * OfficeMapper output in a RepositoryResponse. The distance comes from a constant, with no network
 * call.
 */
using DRADETO.Domain.Model;
using System.Threading.Tasks;
using DRADETO.Data.Model;
using DRADETO.Data.Model.Mapper;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Maps;
using DRADETO.Domain.Repository;
using System.Net.Http;
using DRADETO.Data.Model.Offices;
using System.Collections.Generic;

namespace DRADETO.Data.Repository;

public class OfficesRepository : ApiBaseService, IOfficesRepository
{
    public async Task<RepositoryResponse<List<OfficeData>>> GetOfficesList()
    {
        var response = new RepositoryResponse<List<OfficeData>>();

        var url = DataConstants.Endpoint + DataConstants.OfficesURL;

        var webResponse = await MakeHttpCall<BaseResponse<IEnumerable<OfficesDataResponse>>, string>(url,
                                                                      HttpVerbMethod.Get)
                                        .ConfigureAwait(false);

        response.Messages = HandleError(webResponse);

        // The mapper converts the IEnumerable payload into the List that the response type
        // requires.
        response.Response = OfficeMapper.MapListOfficesData(webResponse.content);

        return response;
    }

    public async Task<RepositoryResponse<List<OfficeByProcedure>>> GetOfficesByProcedure(string procedure)
    {
        var response = new RepositoryResponse<List<OfficeByProcedure>>();

        // The procedure value fills the placeholder in the combined endpoint and path template.
        var url = string.Format(DataConstants.Endpoint + DataConstants.AppointmentOfficesURL, procedure);

        var webResponse = await MakeHttpCall<BaseResponse<IEnumerable<OfficeByProcedureData>>, string>(url,
                                                              HttpVerbMethod.Get)
                                .ConfigureAwait(false);

        response.Messages = HandleError(webResponse);

        response.Response = OfficeMapper.MapListOfficesByProcedure(webResponse.content);

        return response;
    }

    /// <summary>
    /// Makes no HTTP call and completes at once with DataConstants.maxDistance, leaving Messages
    /// unset.
    /// </summary>
    public async Task<RepositoryResponse<double>> GetMaxDistance()
    {
        var response = new RepositoryResponse<double>();

        response.Response = DataConstants.maxDistance;

        return response;
    }
}
