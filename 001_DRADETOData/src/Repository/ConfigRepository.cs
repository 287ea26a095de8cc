/*
 * Loads application configuration and the literal text tables from the API without a session. Each
 * method builds its URL from the shared endpoint, performs a GET and runs the response through
 * HandleError. It then returns either mapped content or the raw content.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Model.Config;
using DRADETO.Domain.Repository;
using DRADETO.Data.Model.Mapper;
using DRADETO.Data.Model;
using DRADETO.Data.Model.Config;
using DRADETO.Data.Model.Debts;

namespace DRADETO.Data.Repository;

public class ConfigRepository : ApiBaseService, IConfigRepository
{
    public async Task<ConfigInfo> GetConfig()
    {
        var url = DataConstants.Endpoint + DataConstants.ConfigUrl;

        // DebtsRequest only fills the request type parameter; no request object is passed with
        // this GET.
        var response = await MakeHttpCall<BaseResponse<ConfigData>, DebtsRequest>(url,
                                                                    HttpVerbMethod.Get).ConfigureAwait(false);

        HandleError(response);

        return ConfigMapper.MapConfigInfo(response.content);
    }

    public async Task<Dictionary<string, Dictionary<string, string>>> GetLiterals()
    {
        // No values are passed for substitution here, so the concatenated template is used as the
        // URL.
        var url = string.Format(DataConstants.Endpoint + DataConstants.LiteralsUrl);

        var response = await MakeHttpCall<BaseResponse<Dictionary<string, Dictionary<string, string>>>, string>(url,
                                                                                                        HttpVerbMethod.Get).ConfigureAwait(false);

        HandleError(response);

        // The nested dictionary is returned as received, with no mapper; both key levels are
        // whatever the API sends.
        return response.content;
    }
}
