/*
 * Asks the appointment repository to cancel an appointment and wraps the result in a response
 * object. Every exception from the call becomes error fields, so callers need no try block. The
 * repository is resolved from the service locator in the constructor.
 */
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase
{
    public class CancelAppointmentUseCase
    {
        private readonly IAppointmentRepository appointmentRepository;

        public CancelAppointmentUseCase()
        {
            appointmentRepository = ServiceLocator.Locator.Current.GetService<IAppointmentRepository>();
        }

        public async Task<TaskGenericResponse<string>> Execute(AppointmentDetail appointment)
        {
            var response = new TaskGenericResponse<string>();
            try
            {
                var result = await this.appointmentRepository.CancelAppointment(appointment);
                // The repository's string goes unchanged into Data; on failure Data is left as
                // constructed.
                response.Data = result;
                return response;
            }
            catch (Exception e)
            {
                // API errors keep the server's code, title and subtitle. Lost connectivity gets
                // the fixed no-internet code with the exception's own texts. Anything else gets
                // the generic keys.
                if (e is ApiException apiException)
                {
                    response.ErrorCode = apiException.Code;
                    response.TitleMessage = apiException.TitleError;
                    response.Message = apiException.SubtitleError;
                }
                else if (e is NoConnectionException noConnectionException)
                {
                    response.TitleMessage = noConnectionException.TitleError;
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
