/*
 * Fetches a ProofInfo by document id, with an overload that also takes a nif.
 */
using DRADETO.Domain.Model.Documents;
using DRADETO.Domain.Model.Proof;

namespace DRADETO.Domain.Repository
{
    public interface IDocumentRepository
    {
        Task<ProofInfo> GetProof(string idDocument);

        Task<ProofInfo> GetProof(string idDocument, string nif);
    }
}
