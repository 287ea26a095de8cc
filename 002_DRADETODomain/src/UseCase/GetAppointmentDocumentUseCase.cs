/*
 * Retrieves a document attached to an appointment, selected by appointment id, document id and
 * nif, and wraps it in a TaskGenericResponse. The appointment repository is resolved once when the
 * use case is constructed. Execute forwards the three strings in one awaited call and puts the
 * result in Data. Exceptions are translated into ErrorCode, TitleMessage and Message, so Execute
 * reports failure through the response instead of throwing.
 */
using System;
using System.Threading.Tasks;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;

namespace DRADETO.Domain.UseCase
{
    public class GetAppointmentDocumentUseCase
    {
        private readonly IAppointmentRepository appointmentRepository;

        public GetAppointmentDocumentUseCase()
        {
            // The lookup happens once, at construction time, so the repository must already be
            // registered in the current locator.
            appointmentRepository = ServiceLocator.DependencyResolverMixins.GetService<IAppointmentRepository>(ServiceLocator.Locator.Current);
        }

        public async Task<TaskGenericResponse<AppointmentDocument>> Execute(string appointmentId, string documentId, string nif)
        {
            TaskGenericResponse<AppointmentDocument> response = new TaskGenericResponse<AppointmentDocument>();

            // Awaiting inside the try means a faulted repository task is caught here, not by the
            // caller.
            try
            {
                // Service to obtain data
                var result = await appointmentRepository.GetAppointmentDocument(appointmentId, documentId, nif);

                // View data preparation
                response.Data = result;

                // Whatever the repository returned, including null, is stored as Data with no
                // further check.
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
                    response.TitleMessage = connectionException.TitleError;
                    // A missing connection is reported with the fixed no-connection code, whatever
                    // the exception carries, plus the exception's title and message.
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                }
                else
                {
                    // Unrecognised exceptions all share these fixed strings and the generic code.
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }

                return response;
            }
        }
    }
}
