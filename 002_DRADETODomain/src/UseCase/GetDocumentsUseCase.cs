/*
 * Looks up locally stored documents for one nif through the SQLite repository, synchronously, and
 * returns them in a TaskGenericResponse with any failure captured as error fields.
 */
using System;
using System.Collections.Generic;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Documents;
using DRADETO.Domain.Repository;
using ServiceLocator;
namespace DRADETO.Domain.UseCase
{
    public class GetDocumentsUseCase
    {
        private readonly ISQLiteRepository sqliteRepository;

        public GetDocumentsUseCase()
        {
            sqliteRepository = Locator.Current.GetService<ISQLiteRepository>();
        }

        public TaskGenericResponse<IEnumerable<Document>> Execute(string nif)
        {
            var response = new TaskGenericResponse<IEnumerable<Document>>();
            try
            {
                // nif is passed through without validation, so what a null or empty value returns
                // is up to the repository.
                var result = sqliteRepository.GetDocumentsByNif(nif);
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                // SQLite failures keep their HResult and message but set no title; any other
                // exception gets the generic code and fixed title and message strings.
                if (ex is SQLite.SQLiteException)
                {
                    var sqliteException = ex as SQLite.SQLiteException;
                    response.ErrorCode = sqliteException!.HResult;
                    response.Message = sqliteException.Message;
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
