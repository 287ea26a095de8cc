/*
 * Fetches the zip codes for the given id from the master data repository. It returns both the list
 * and the repository's messages. Exceptions become error fields on the response, with Data and
 * Messages left unset.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase;

public class GetZipCodeUseCase
{
    /// <summary>
    /// Resolved from the service locator when the instance is constructed.
    /// </summary>
    private readonly IMasterDataRepository masterDataRepository;

    public GetZipCodeUseCase()
    {
        masterDataRepository = Locator.Current.GetService<IMasterDataRepository>();
    }

    public async Task<TaskGenericResponse<System.Collections.Generic.IEnumerable<ZipCode>>> Execute(string id)
    {
        var response = new TaskGenericResponse<System.Collections.Generic.IEnumerable<ZipCode>>();
        try
        {
            // The id is passed through unchanged, with no check of its own here.
            var request = await masterDataRepository.GetZipCodes(id);
            response.Data = request.Response;
            // Messages travel alongside Data, so a successful call can still carry notices from
            // the repository.
            response.Messages = request.Messages;

            return response;
        }
        catch (Exception e)
        {
            // API errors keep their own code and texts, connection loss gets the no-internet code,
            // and any other exception gets the generic error keys.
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
