/*
 * Reads the stored digital certificates from the local SQLite repository and returns them in a
 * TaskGenericResponse. Execute runs synchronously, and errors are caught and recorded as error
 * fields rather than rethrown.
 */
using System;
using System.Collections.Generic;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.DigitalCertificates;
using DRADETO.Domain.Repository;
using ServiceLocator;

namespace DRADETO.Domain.UseCase
{
    public class GetDigitalCertificatesUseCase
    {
        private readonly ISQLiteRepository sqliteRepository;

        public GetDigitalCertificatesUseCase()
        {
            sqliteRepository = Locator.Current.GetService<ISQLiteRepository>();
        }

        public TaskGenericResponse<IEnumerable<CertInfo>> Execute()
        {
            var response = new TaskGenericResponse<IEnumerable<CertInfo>>();
            try
            {
                // No login check is made, so the repository is queried whatever the session state.
                var result = sqliteRepository.GetDigitalCertificates();
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                // For an SQLiteException, its HResult becomes the error code and its Message the
                // message; TitleMessage is left unassigned in this branch, unlike the generic
                // branch.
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
