/*
 * Fetches all offices, the offices for one procedure, and a maximum distance as a double. Each
 * result is wrapped in RepositoryResponse.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Maps;

namespace DRADETO.Domain.Repository
{
    public interface IOfficesRepository
    {
        Task<RepositoryResponse<List<OfficeData>>> GetOfficesList();

        Task<RepositoryResponse<List<OfficeByProcedure>>> GetOfficesByProcedure(string procedure);

        Task<RepositoryResponse<double>> GetMaxDistance();
    }
}
