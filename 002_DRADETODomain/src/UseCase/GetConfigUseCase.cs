/*
 * Loads the configuration from the config repository and returns it inside a TaskGenericResponse.
 * The constructor resolves the repository once from the service locator. Execute takes no
 * arguments, awaits one call and stores the result in Data. Any exception is caught and mapped to
 * API, no-connection or generic error fields, so the caller receives a response in every case.
 */
using System;
using System.Threading.Tasks;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Config;
using DRADETO.Domain.Repository;

namespace DRADETO.Domain.UseCase
{
    public class GetConfigUseCase
    {
        private readonly IConfigRepository configRepository;

        public GetConfigUseCase()
        {
            // Resolved at construction only, so the config repository must be registered before
            // this use case is built.
            configRepository = ServiceLocator.DependencyResolverMixins.GetService<IConfigRepository>(ServiceLocator.Locator.Current);
        }

        public async Task<TaskGenericResponse<ConfigInfo>> Execute()
        {
            TaskGenericResponse<ConfigInfo> response = new TaskGenericResponse<ConfigInfo>();

            // The awaited call inside the try lets a faulted configuration task be handled below
            // rather than by the caller.
            try
            {
                // Service to obtain data
                var result = await configRepository.GetConfig();

                // View data preparation
                response.Data = result;

                // No session check happens here, unlike the certificate and contact-data use
                // cases. The config is fetched whatever the login state.
                return response;
            }
            catch (Exception e)
            {
                // Generic Errors and messages informed in the interface
                if (e is ApiException apiException)
                {
                    response.ErrorCode = apiException.Code;
                    response.TitleMessage = apiException.TitleError;
                    response.Message = apiException.SubtitleError;
                }
                else if (e is NoConnectionException connectionException)
                {
                    // The title comes from the exception, while the code is always the fixed
                    // no-connection constant.
                    response.TitleMessage = connectionException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                }
                else
                {
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }

                // On failure Data stays unset, and callers read the error fields instead.
                return response;
            }
        }
    }
}
