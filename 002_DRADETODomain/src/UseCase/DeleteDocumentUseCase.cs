/*
 * Deletes a locally stored document through the database repository, synchronously on the caller's
 * thread, and reports failures in a response object rather than throwing.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Documents;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;

namespace DRADETO.Domain.UseCase
{
    public class DeleteDocumentUseCase
    {
        private readonly ISQLiteRepository sqliteRepository;

        public DeleteDocumentUseCase()
        {
            sqliteRepository = ServiceLocator.Locator.Current.GetService<ISQLiteRepository>();
        }

        public TaskGenericResponse Execute(Document document)
        {
            TaskGenericResponse response = new TaskGenericResponse();
            try
            {
                // The document object is passed through as is, and nothing here checks it for
                // null.
                sqliteRepository.DeleteItem(document);
                return response;
            }
            catch (Exception e)
            {
                // Errors go through the API, no-connection and generic branches. A database
                // exception has no branch of its own here, so it lands in the generic branch with
                // the generic keys.
                if (e is ApiException apiException)
                {
                    response.ErrorCode = apiException.Code;
                    response.TitleMessage = apiException.TitleError;
                    response.Message = apiException.SubtitleError;
                }
                else if (e is NoConnectionException noConnectionException)
                {
                    response.TitleMessage = noConnectionException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                }
                else
                {
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }
                return response;
            }
        }
    }
}
