/*
 * Performs logout asynchronously, returning a string wrapped in RepositoryResponse.
 */
using DRADETO.Domain.Model.Base;

namespace DRADETO.Domain.Repository
{
    public interface ILogoutRepository
    {
        Task<RepositoryResponse<string>> Logout();
    }
}
