/*
 * Loads address master lists. Countries, number types and road types take no argument, and
 * municipalities, provinces and zip codes each take a string id. Every call returns
 * RepositoryResponse, and GetCountries yields one Country rather than a list.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.EditData;

namespace DRADETO.Domain.Repository
{
    public interface IMasterDataRepository
    {
        Task<RepositoryResponse<Country>> GetCountries();

        Task<RepositoryResponse<IEnumerable<Municipality>>> GetMunicipalities(string id);

        Task<RepositoryResponse<IEnumerable<NumType>>> GetNumTypes();

        Task<RepositoryResponse<IEnumerable<Province>>> GetProvinces(string id);

        Task<RepositoryResponse<IEnumerable<RoadType>>> GetRoadTypes();

        Task<RepositoryResponse<IEnumerable<ZipCode>>> GetZipCodes(string id);

    }
}
