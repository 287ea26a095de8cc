/*
 * Builds one filed tax's detail for display. It loads the status, period and office lookup lists,
 * then fetches the detail by its code and copies the description of each matching lookup entry
 * onto the detail's definition fields. The four repository calls run one after another and must
 * all succeed before any definition is set. Any exception becomes error fields on the returned
 * TaskGenericResponse, with Data left unset.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase;

public class GetTaxFiledDetailUseCase
{
    /// <summary>
    /// Resolved once from the service locator in the constructor; every Execute call on this
    /// instance uses it.
    /// </summary>
    private readonly ITaxesRepository taxesRespository;

    public GetTaxFiledDetailUseCase()
    {
        taxesRespository = Locator.Current.GetService<ITaxesRepository>();
    }

    public async Task<TaskGenericResponse<TaxFiledDetail>> Execute(string taxFiledCode)
    {
        var response = new TaskGenericResponse<TaxFiledDetail>();

        try
        {
            // The lookup lists are awaited in turn, not in parallel, and are loaded before the
            // detail they are matched against.
            var statusList = await taxesRespository.GetTaxesStatus();
            var periodList = await taxesRespository.GetTaxesPeriod();
            var officeList = await taxesRespository.GetTaxesOffice();

            // Get Data
            var data = await taxesRespository.GetTaxFiledDetail(taxFiledCode);

            // Office Codes
            var office = officeList.Where(x => x.Id == data.FilerOfficeCode).FirstOrDefault();
            // A code with no matching office gives an empty string rather than null. If the
            // repository returned no detail, reading FilerOfficeCode throws and the default branch
            // reports a generic error.
            data.OfficeDefinition = (office == null || office == null) ? "" : office.Description;

            var competentOffice = officeList.Where(x => x.Id == data.CompetentOfficeCode).FirstOrDefault();
            data.CompetentOfficeDefinition = (competentOffice == null || competentOffice == null) ? "" : competentOffice.Description;

            // Period
            var period = periodList.Where(x => x.Id == data.PeriodCode).FirstOrDefault();
            data.PeriodDefinition = (period == null || period == null) ? "" : period.Description;

            // The status lookup follows the same rule: with no match, the definition is an empty
            // string.
            var statusCode = statusList.Where(x => x.Id == data.SelfAssesmentStatusCode).FirstOrDefault();
            data.SelfAssesmentStatusCodeDefinition = (statusCode == null || statusCode == null) ? "" : statusCode.Description;

            response.Data = data;

            return response;
        }
        catch (Exception e)
        {
            // ApiException keeps its own code and texts, NoConnectionException gets the fixed
            // no-internet code, and anything else gets the generic localization keys.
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
