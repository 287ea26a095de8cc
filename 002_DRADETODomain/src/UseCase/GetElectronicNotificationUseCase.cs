/*
 * Retrieves electronic notification data through its repository and returns it in a
 * TaskGenericResponse, converting exceptions into error fields. The repository is resolved once
 * when the use case is constructed. Execute does not check the login state before calling the
 * repository, unlike the debts and contact-data use cases.
 */
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.MyData;
using System.Threading.Tasks;
namespace DRADETO.Domain.UseCase
{
    public class GetElectronicNotificationUseCase
    {
        private readonly IElectronicNotificationRepository electronicNotificationRepository;

        public GetElectronicNotificationUseCase()
        {
            electronicNotificationRepository = Locator.Current.GetService<IElectronicNotificationRepository>();
        }

        public async Task<TaskGenericResponse<ElectronicNotification>> Execute()
        {
            var response = new TaskGenericResponse<ElectronicNotification>();
            try
            {
                var result = await electronicNotificationRepository
                    .GetElectronicNotificationData();
                // Both the payload and its accompanying messages are taken from the repository
                // result.
                response.Data = result.Response;
                response.Messages = result.Messages;
                return response;

            }
            catch (Exception ex)
            {
                // Exception types are tested in order: ApiException, then NoConnectionException,
                // then the generic fallback with fixed strings.
                if (ex is ApiException apiException)
                {
                    var apiException1 = apiException!;
                    response.ErrorCode = apiException1.Code;
                    response.TitleMessage = apiException1.TitleError;
                    response.Message = apiException1.SubtitleError;
                }
                else if (ex is NoConnectionException noConnectionException)
                {
                    var noConnectionException1 = noConnectionException;
                    response.TitleMessage = noConnectionException1!.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = ex.Message;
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
