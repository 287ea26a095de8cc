/*
 * Reads the user's electronic-notification settings through a session GET and maps them with
 * MyDataMapper into an ElectronicNotification. The result is returned together with HandleError's
 * messages in a RepositoryResponse.
 */
using DRADETO.Domain.Model;
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Repository;
using DRADETO.Data.Model.MyData;
using DRADETO.Data.Model.Mapper;
using DRADETO.Domain.Model.MyData;
using DRADETO.Domain.Model.Base;
using DRADETO.Data.Model;

namespace DRADETO.Data.Repository;

public class ElectronicNotificationRepository : ApiBaseService, IElectronicNotificationRepository

{
    public async Task<RepositoryResponse<ElectronicNotification>> GetElectronicNotificationData()
    {
        var response = new RepositoryResponse<ElectronicNotification>();

        var url = DataConstants.Endpoint + DataConstants.ElectronicNotificationsURL;

        var webResponse = await MakeSessionHttpCall<BaseResponse<ElectronicNotificationData>, string>(url,
                                                                  HttpVerbMethod.Get)
                                    .ConfigureAwait(false);

        // Messages are stored first, so the caller can inspect them alongside whatever the mapper
        // returns.
        response.Messages = HandleError(webResponse);

        response.Response = MyDataMapper.MapElectronicNotification(webResponse.content);

        return response;
    }
}
