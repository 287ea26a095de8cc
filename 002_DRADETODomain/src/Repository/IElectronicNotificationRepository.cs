/*
 * Fetches the electronic notification data, wrapped in a RepositoryResponse, asynchronously.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.MyData;

namespace DRADETO.Domain.Repository
{
    public interface IElectronicNotificationRepository
    {
        Task<RepositoryResponse<ElectronicNotification>> GetElectronicNotificationData();

    }
}
