/*
 * Returns a User asynchronously from GetUserData.
 */
using DRADETO.Domain.Model.MyData;

namespace DRADETO.Domain.Repository
{
    public interface IMyDataRepository
    {
        Task<User> GetUserData();
    }
}
