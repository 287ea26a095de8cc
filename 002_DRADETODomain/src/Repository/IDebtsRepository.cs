/*
 * Pages debts by paid flag, first index and page size, and lists the documents for one idLiex.
 */
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Payments;

namespace DRADETO.Domain.Repository
{
    public interface IDebtsRepository
    {
        Task<DebtsResults> GetDebts(bool payed, int first, int pageSize);

        Task<IEnumerable<DebtDocument>> GetDebtDocuments(string idLiex);
    }
}
