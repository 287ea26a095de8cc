/*
 * Removes a stored digital certificate through the local database repository and returns a
 * response object instead of throwing. Unlike the add operation it is synchronous and runs on the
 * caller's thread, and it does not first check that the certificate exists.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.DigitalCertificates;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;

namespace DRADETO.Domain.UseCase
{
    public class DeleteDigitalCertificateUseCase
    {
        private readonly ISQLiteRepository sqliteRepository;

        public DeleteDigitalCertificateUseCase()
        {
            sqliteRepository = ServiceLocator.Locator.Current.GetService<ISQLiteRepository>();
        }

        public TaskGenericResponse Execute(CertInfo certInfo)
        {
            TaskGenericResponse response = new TaskGenericResponse();
            try
            {
                sqliteRepository.DeleteDigitalCertificate(certInfo);
                return response;
            }
            catch (Exception e)
            {
                // Database errors report their HResult and message with no title, while other
                // exceptions get the generic error keys.
                if (e is SQLite.SQLiteException sqLiteException)
                {
                    response.ErrorCode = sqLiteException.HResult;
                    response.Message = sqLiteException.Message;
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
