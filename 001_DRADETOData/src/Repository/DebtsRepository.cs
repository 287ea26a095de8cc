/*
 * Reads the user's debts page by page, and the documents of a single debt, through session calls.
 * GetDebts posts a filter and paging request, while GetDebtDocuments issues a GET with the debt id
 * in the path. Both run HandleError and then map the content through DebtsMapper.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DRADETO.Data.Model;
using DRADETO.Data.Model.Debts;
using DRADETO.Data.Model.Mapper;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Repository;

namespace DRADETO.Data.Repository;

public class DebtsRepository : ApiBaseService, IDebtsRepository
{
    public async Task<DebtsResults> GetDebts(bool payed, int first, int pageSize)
    {
        var url = DataConstants.Endpoint + DataConstants.DebtsUrl;

        DebtsRequest request = new DebtsRequest()
        {
            filter = new DebtsFilter()
            {
                filtrarPendents = !payed
            },
            options = new RequestOptions()
            {
                first = first,
                rows = pageSize,
                sortField = "codDeute",
                sortOrder = 0
            }

        };

        var response = await MakeSessionHttpCall<BaseResponse<DebtsResponse>,DebtsRequest>(url, 
                                                                          HttpVerbMethod.Post, request)
                                    .ConfigureAwait(false);

        HandleError(response);

        return DebtsMapper.MapDebtsResults(response.content);
    }

    public async Task<IEnumerable<DebtDocument>> GetDebtDocuments(string idLiex)
    {

        // idLiex is formatted into the URL template as given.
        var url = string.Format(DataConstants.Endpoint + DataConstants.DebtDocumentsUrl, idLiex);

        var response = await MakeSessionHttpCall<BaseResponse<IEnumerable<DebtDocumentData>>, string>(url,
                                                                          HttpVerbMethod.Get)
                                    .ConfigureAwait(false);

        HandleError(response);

        return DebtsMapper.MapListDebtDocument(response.content);
    }
}
