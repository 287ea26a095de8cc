/*
 * Fetches the signed-in user's profile through a session GET, passes the response to HandleError
 * and maps the content with MyDataMapper into a User. No messages are returned to the caller.
 */
using DRADETO.Domain.Model.MyData;
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Repository;
using DRADETO.Data.Model.Mapper;
using DRADETO.Data.Model;
using DRADETO.Data.Model.MyData;

namespace DRADETO.Data.Repository;

public class MyDataRepository : ApiBaseService, IMyDataRepository
{
    public async Task<User> GetUserData()
    {
        var url = DataConstants.Endpoint + DataConstants.UserInfoUrl;

        var response = await MakeSessionHttpCall<BaseResponse<UserData>, string>(url,
                                                                  HttpVerbMethod.Get)
                                    .ConfigureAwait(false);

        HandleError(response);

        return MyDataMapper.MapUser(response.content);
    }
}
