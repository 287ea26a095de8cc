/*
 * Retrieves proof documents in two ways. The single-argument GetProof uses the session call with a
 * secured URL. The overload that also takes a NIF uses the plain call with explicit options and
 * puts the NIF in the URL. Both run HandleError and map the same ProofData shape through
 * DocumentMapper.
 */
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Repository;
using DRADETO.Domain.Model.Proof;
using DRADETO.Data.Model.Mapper;
using DRADETO.Data.Model;
using DRADETO.Data.Model.Proof;

namespace DRADETO.Data.Repository;

public class DocumentRepository : ApiBaseService, IDocumentRepository
{
    /// <summary>
    /// Relies on the session call; only the document id goes into the URL.
    /// </summary>
    public async Task<ProofInfo> GetProof(string idDocument)
    {
        var url = string.Format(DataConstants.Endpoint + DataConstants.GetSecuredProofDocumentURL, idDocument);

        var response = await MakeSessionHttpCall<BaseResponse<ProofData>, string>(url,
                                                                          HttpVerbMethod.Get)
                                    .ConfigureAwait(false);

        HandleError(response);

        return DocumentMapper.MapProofInfo(response.content);
    }

    public async Task<ProofInfo> GetProof(string idDocument, string nif)
    {
        // The template has two placeholders, filled in order with the document id and then the
        // NIF.
        var url = string.Format(DataConstants.Endpoint + DataConstants.GetProofDocumentURL, idDocument, nif);

        // Passes the same positional options as GetCSV, but no caller-supplied value goes in the
        // last position.
        var response = await MakeHttpCall<BaseResponse<ProofData>, string>(url, 
                                                                   HttpVerbMethod.Get, 
                                                                   null, 
                                                                   false,
                                                                   false,
                                                                   "application/json", 
                                                                   false,
                                                                   false, 
                                                                   "")
                                    .ConfigureAwait(false);

        HandleError(response);

        return DocumentMapper.MapProofInfo(response.content);
    }
}
