/*
 * Declares payment operations, all returning RepositoryResponse: two payment-letter lookups and
 * two ways to create a procedure. The remaining calls are keyed by one idPayment string and list
 * methods and holders, pay by account, read state, fetch card or Bizum URLs, start and cancel.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Documents;
using DRADETO.Domain.Model.Payments;

namespace DRADETO.Domain.Repository
{
    public interface IPaymentsRepository
    {
        Task<RepositoryResponse<PaymentLetter>> GetGaudiPaymentLetter(string nif, string numJustificant, double import);

        /// <summary>
        /// The Ex parameters default to null, null and 0, so callers may omit them.
        /// </summary>
        Task<RepositoryResponse<PaymentLetter>> GetEspriuPaymentLetter(string identificador, string referencia, double import, string identificadorEx = null, string referenciaEx = null, double importEx = 0);

        /// <summary>
        /// This overload takes the combined parameters of both letter lookups. The other overload
        /// builds a procedure from a list of debts instead.
        /// </summary>
        Task<RepositoryResponse<ProcedureInfo>> CreateProcedure(string nif, string numJustificant, string identificador, string referencia, double import, string identificadorEx, string referenciaEx, double importEx);

        Task<RepositoryResponse<ProcedureInfo>> CreateProcedure(IEnumerable<DebtInfo> debts);

        Task<RepositoryResponse<IEnumerable<PaymentMethods>>> GetPaymentMethods(string idPayment);

        Task<RepositoryResponse<IEnumerable<HolderInfo>>> GetAccountHolders(string idPayment);

        /// <summary>
        /// Returns the non-generic RepositoryResponse, as StartPayment and CancelPayment do, so no
        /// typed result comes back.
        /// </summary>
        Task<RepositoryResponse> PayWithAccount(string idPayment, string nif, string iban);

        Task<RepositoryResponse<PaymentStateInfo>> GetPaymentState(string idPayment);

        Task<RepositoryResponse<string>> GetCardPayUrl(string idPayment);

        Task<RepositoryResponse<string>> GetBizumPayUrl(string idPayment);

        Task<RepositoryResponse> StartPayment(string idPayment);

        Task<RepositoryResponse> CancelPayment(string idPayment);
    }
}
