/*
 * Handles postal address editing. GetPostalAddress takes free-text fields plus codes and a
 * country, GetProcessedInfo submits an AddressNormalized, and SendEmailAddress submits an email.
 * All three return RepositoryResponse.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.EditData;

namespace DRADETO.Domain.Repository
{
    public interface IEditDataRepository
    {
        Task<RepositoryResponse<AddressReceived>> GetPostalAddress(string streetType, string streetName, string numType, string num, string province, string municipality, string zipCode, string codTvia, string codTnum, string codMunicipality, string codProvince, string country);

        Task<RepositoryResponse<ProcessedInformation>> GetProcessedInfo(AddressNormalized addressNormalized);
        Task<RepositoryResponse<bool>> SendEmailAddress(string emailAddress);
    }
}
