/*
 * Saves a digital certificate to the local database unless one with the same serial number is
 * already stored. The outcome comes back as a response object instead of an exception. The
 * repository is taken from the service locator when the object is built, and the work runs on a
 * background task.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.DigitalCertificates;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase
{
    public class AddDigitalCertificatesUseCase
    {
        private readonly ISQLiteRepository sqliteRepository;

        public AddDigitalCertificatesUseCase()
        {
            sqliteRepository = ServiceLocator.Locator.Current.GetService<ISQLiteRepository>();
        }

        public async Task<TaskGenericResponse> Execute(CertInfo certInfo)
        {
            TaskGenericResponse response = new TaskGenericResponse();
            // Task.Run moves the synchronous database calls off the caller's thread, and the
            // lambda returns the response created outside it.
            return await Task.Run(() =>
            {
                try
                {
                    Task.Delay(1).Wait();
                    if (sqliteRepository.GetDigitalCertificate(certInfo.SerialNumber) == null)
                    {
                        sqliteRepository.AddDigitalCertificate(certInfo);
                    }
                    else
                    {
                        // An existing serial number is not overwritten; the duplicate is reported
                        // through the already-exists code.
                        response.ErrorCode = DRADETOConstants.ErrorCodes.CA8.DIGITAL_CERTIFICATE_ALREADY_EXIST;
                    }
                    return response;
                }
                catch (Exception e)
                {
                    // Database failures pass on the exception's HResult and message with no title,
                    // while anything else gets the generic error keys.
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
            });
        }
    }
}
