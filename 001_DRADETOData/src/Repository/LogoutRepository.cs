/*
 * Ends the user's session with a session POST and returns the string content in a
 * RepositoryResponse.
 */
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using DRADETO.Domain;
using DRADETO.Data.Model;

namespace DRADETO.Data.Repository;

public class LogoutRepository : ApiBaseService, ILogoutRepository
{
    public async Task<RepositoryResponse<string>> Logout()
    {
        // Unlike the other repositories, the base is EndpointSimulate and the path comes from
        // DomainConstants.
        var url = DataConstants.EndpointSimulate + DomainConstants.LogoutURL;

        var webResponse = await MakeSessionHttpCall<BaseResponse<string>, string>(url,
                                                                  HttpVerbMethod.Post)
                                    .ConfigureAwait(false);

        HandleError(webResponse);

        // Only the content is set; Messages is left unset because HandleError's return value is
        // not kept.
        var response = new RepositoryResponse<string>() { Response = webResponse.content };

        return response;
    }
}
