/*
 * Lists the certificate types for a language inside a TaskGenericResponse, calling the repository
 * only for a logged-in session. The constructor resolves the certificates repository once, and
 * Execute resolves the session on each call. When the session is not logged in, Data is null and
 * no error fields are set. Otherwise the repository's sequence is stored, and exceptions from the
 * session lookup or the repository call become error fields by type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Certificates;
using DRADETO.Domain.Repository;

namespace DRADETO.Domain.UseCase
{
    public class GetCertificateTypesUseCase
    {
        private readonly ICertificatesRepository certificatesRepository;

        public GetCertificateTypesUseCase()
        {
            // Looked up once per instance, so the certificates repository must already be
            // registered.
            certificatesRepository = ServiceLocator.DependencyResolverMixins.GetService<ICertificatesRepository>(ServiceLocator.Locator.Current);
        }

        public async Task<TaskGenericResponse<IEnumerable<CertificateType>>> Execute(string lang)
        {
            TaskGenericResponse<IEnumerable<CertificateType>> response = new TaskGenericResponse<IEnumerable<CertificateType>>();

            try
            {
                // Because this lookup is inside the try, a failure to resolve the session is
                // reported through the generic error fields.
                AppSession session = ServiceLocator.DependencyResolverMixins.GetService<AppSession>(ServiceLocator.Locator.Current);

                // Any login type other than Logged bypasses the repository.
                if (session.LoginType == LoginType.Logged)
                {
                    // Service to obtain data
                    var detailData = await certificatesRepository.GetCertificicateTypes(lang);

                    // The types are stored in the order and form the repository returned. Null is
                    // passed through.
                    response.Data = detailData;

                    return response;
                }
                else
                {
                    // Null Data with no error code is the only sign that the user is not logged
                    // in.
                    response.Data = null;
                    return response;
                }
            }
            catch (Exception e)
            {
                // Generic Errors and messages informed in the interface
                if (e is ApiException apiException)
                {
                    // API errors pass their code, title and subtitle straight through.
                    response.ErrorCode = apiException.Code;
                    response.TitleMessage = apiException.TitleError;
                    response.Message = apiException.SubtitleError;
                }
                else if (e is NoConnectionException connectionException)
                {
                    response.TitleMessage = connectionException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                }
                else
                {
                    // Other exceptions get fixed title and description strings and the generic
                    // code, hiding their own message.
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }

                // The response is returned here instead of rethrowing the exception.
                return response;
            }
        }
    }
}
