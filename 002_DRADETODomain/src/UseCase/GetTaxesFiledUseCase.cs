/*
 * Lists the user's filed taxes and gives each one the text of its matching tax code. Filed items
 * and tax codes are loaded in sequence from the taxes repository. Items whose Code is null or
 * whitespace are dropped, and the rest are described and collected in their original order.
 * Failures come back as error fields on the response rather than as thrown exceptions.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase;

public class GetTaxesFiledUseCase
{
    private readonly ITaxesRepository taxesRespository;

    public GetTaxesFiledUseCase()
    {
        taxesRespository = Locator.Current.GetService<ITaxesRepository>();
    }

    public async Task<TaskGenericResponse<IEnumerable<TaxFiled>>> Execute()
    {
        var response = new TaskGenericResponse<IEnumerable<TaxFiled>>();

        try
        {
            var taxFiled = await taxesRespository.GetTaxesFiled();
            var taxCodes = await taxesRespository.GetTaxCodes();

            var taxesFiledWithDescription = new List<TaxFiled>();
            // Description is written onto the enumerated items themselves, and those same objects
            // are the ones added to the result list.
            foreach (var elem in taxFiled)
            {
                if (!string.IsNullOrWhiteSpace(elem.Code))
                {
                    // First throws when no tax code has this Id. A single unmatched code therefore
                    // sends the whole call into the catch, and the caller gets a generic error
                    // with no Data.
                    elem.Description = taxCodes.First(x => x.Id == elem.Code).Text;
                    taxesFiledWithDescription.Add(elem);
                }
            }

            response.Data = taxesFiledWithDescription;
            return response;
        }
        catch (Exception e)
        {
            // The same three-way mapping as the other use cases: API errors keep their texts,
            // connection errors get the no-internet code, and the rest are generic.
            switch (e)
            {
                case ApiException appException:
                    response.ErrorCode = appException.Code;
                    response.TitleMessage = appException.TitleError;
                    response.Message = appException.SubtitleError;
                    break;
                case NoConnectionException connException:
                    response.TitleMessage = connException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                    break;
                default:
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                    break;
            }

            return response;
        }
    }
}
