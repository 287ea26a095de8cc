/*
 * Builds the office list by combining the remote office list with the locally stored
 * configuration. When the local config says the banner is inactive, offices of type "R" are
 * dropped; otherwise the full list is returned. The remote call runs first, so if it fails the
 * local config is never read. Every exception ends up as error fields on the response.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Config;
using DRADETO.Domain.Model.Maps;
using DRADETO.Domain.Repository;
using ServiceLocator;

namespace DRADETO.Domain.UseCase
{
    public class GetOfficesUseCase
    {
        private readonly IOfficesRepository officesRepository;
        private readonly ISQLiteRepository sqliteRepository;


        public GetOfficesUseCase()
        {
            officesRepository = Locator.Current.GetService<IOfficesRepository>();
            sqliteRepository = Locator.Current.GetService<ISQLiteRepository>();
        }

        public async Task<TaskGenericResponse<List<OfficeData>>> Execute()
        {
            var response = new TaskGenericResponse<List<OfficeData>>();
            // Used only as a holder for the local config; it is never returned.
            var responseLocalConfig = new TaskGenericResponse<LocalConfig>();
            try
            {
                var repositoryResponse = await officesRepository.GetOfficesList();
                responseLocalConfig.Data = sqliteRepository.GetLocalConfig();

                // A null config or a null Response list would throw here and be reported through
                // the generic error branch. Example: offices of types A, R and B with the banner
                // off yield A and B.
                if (!responseLocalConfig.Data.IsBannerActive)
                {
                    response.Data = repositoryResponse.Response.Where(x => x.OfficeType != "R").ToList();
                }
                else
                {
                    response.Data = repositoryResponse.Response;
                }

                response.Messages = repositoryResponse.Messages;

                return response;
            }
            catch (Exception e)
            {
                if (e is ApiException exApk)
                {
                    response.ErrorCode = exApk.Code;
                    response.TitleMessage = exApk.TitleError;
                    response.Message = exApk.SubtitleError;
                }
                else if (e is NoConnectionException exNc)
                {
                    response.TitleMessage = exNc.TitleError;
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
