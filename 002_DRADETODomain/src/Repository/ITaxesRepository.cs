/*
 * Reads filed taxes and their lookup lists (codes, statuses, offices, periods). It also reads a
 * paged header list filtered by tax code and year from a firstElement offset, a detail by code,
 * and a detail document by id.
 */
using DRADETO.Domain.Model.Maps;
using DRADETO.Domain.Model.Taxes;

namespace DRADETO.Domain.Repository
{
    public interface ITaxesRepository
    {
        Task<IEnumerable<TaxFiled>> GetTaxesFiled();

        Task<PagedTaxFiledHeader> GetPagedTaxesFiledHeader(string taxCode, string year, int firstElement);

        Task<TaxFiledDetail> GetTaxFiledDetail(string taxFiledCode);

        Task<IEnumerable<TaxCode>> GetTaxCodes();

        Task<IEnumerable<TaxFiledStatus>> GetTaxesStatus();

        Task<IEnumerable<TaxFiledOffice>> GetTaxesOffice();

        Task<IEnumerable<TaxFiledPeriod>> GetTaxesPeriod();
        Task<TaxFiledDetailDocument> GetTaxDetailDocument(string documentId);
    }
}
