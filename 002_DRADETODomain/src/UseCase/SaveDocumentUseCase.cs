/*
 * Stores a document through the local SQLite repository, synchronously, and reports any failure
 * through the response's error fields. On success the response is returned with nothing set.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Documents;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;

namespace DRADETO.Domain.UseCase;

public class SaveDocumentUseCase
{
    /// <summary>
    /// Resolved from the service locator in the constructor.
    /// </summary>
    private readonly ISQLiteRepository sqliteRepository;

    public SaveDocumentUseCase()
    {
        sqliteRepository = Locator.Current.GetService<ISQLiteRepository>();
    }

    public TaskGenericResponse Execute(Document document)
    {
        var response = new TaskGenericResponse();
        try
        {
            // Nothing is returned from the store call; success is shown only by the response
            // keeping no error code.
            sqliteRepository.AddItem(document);
            return response;
        }
        catch (Exception e)
        {
            // Any exception that is neither an API error nor a connection error falls into the
            // default branch and becomes the generic error.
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
