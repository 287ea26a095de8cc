/*
 * Loads the detail of one appointment, identified by an appointment id and a document id, and
 * returns it inside a TaskGenericResponse. The repository is taken from the service locator at
 * construction. Execute awaits the repository call inside a try. On success it stores the detail
 * in Data; on failure it sorts the exception into the API, no-connection or generic error fields.
 */
using System;
using System.Threading.Tasks;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;

namespace DRADETO.Domain.UseCase
{
    public class GetAppointmentDetailUseCase
    {
        private readonly IAppointmentRepository appointmentRepository;

        public GetAppointmentDetailUseCase()
        {
            // This resolution happens once per instance, so the locator must hold an
            // IAppointmentRepository before the use case is created.
            appointmentRepository = ServiceLocator.DependencyResolverMixins.GetService<IAppointmentRepository>(ServiceLocator.Locator.Current);
        }

        public async Task<TaskGenericResponse<AppointmentDetail>> Execute(string appointmentId, string documentId)
        {
            TaskGenericResponse<AppointmentDetail> response = new TaskGenericResponse<AppointmentDetail>();

            // Both identifiers go to the repository untouched. No null or empty check happens
            // here.
            try
            {
                // Service to obtain data
                var result = await appointmentRepository.GetAppointmentDetail(appointmentId, documentId);

                // View data preparation
                response.Data = result;

                return response;
            }
            catch (Exception e)
            {
                // Generic Errors and messages informed in the interface
                if (e is ApiException apiException)
                {
                    // A server-side error keeps its own code and texts, so the caller can show
                    // exactly what the API reported.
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
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }

                // Error and success both end in a returned response rather than an exception. Data
                // stays unset on the error path.
                return response;
            }
        }
    }
}
