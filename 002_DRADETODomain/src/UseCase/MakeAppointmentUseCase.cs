/*
 * Submits an appointment draft with a reCAPTCHA token and returns the created appointment.
 * Exceptions become error fields on the response, with Data left unset.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase;

public class MakeAppointmentUseCase
{
    /// <summary>
    /// Resolved once from the service locator; each Execute call on this instance goes through it.
    /// </summary>
    private readonly IAppointmentRepository appointmentRepository;

    public MakeAppointmentUseCase()
    {
        appointmentRepository = Locator.Current.GetService<IAppointmentRepository>();
    }

    public async Task<TaskGenericResponse<AppointmentCreated>> Execute(AppointmentDraft appointmentDraft, string recaptchaToken)
    {
        var response = new TaskGenericResponse<AppointmentCreated>();
        try
        {
            // Both arguments reach the repository as given. Its AppointmentCreated result becomes
            // Data directly, with no Response wrapper to unpack.
            var request = await appointmentRepository.MakeAppointment(appointmentDraft, recaptchaToken);
            response.Data = request;

            return response;
        }
        catch (Exception e)
        {
            // API errors keep their own code and texts, connection loss gets the no-internet code,
            // and the rest get the generic error keys.
            switch (e)
            {
                case ApiException appException:
                    response.ErrorCode = appException.Code;
                    response.TitleMessage = appException.TitleError;
                    response.Message = appException.SubtitleError;
                    break;
                case NoConnectionException connException:
                    response.TitleMessage = connException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                    break;
                default:
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                    break;
            }
            return response;
        }
    }
}
