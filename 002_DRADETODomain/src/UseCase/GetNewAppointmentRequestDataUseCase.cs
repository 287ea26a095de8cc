/*
 * Loads the appointment procedures in the currently selected language from the appointment
 * repository and returns them in a TaskGenericResponse, mapping exceptions to error fields. The
 * repository is resolved once at construction, while the language is read on every call.
 */
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Appointment;
using System.Threading.Tasks;
using System.Collections.Generic;
using DRADETO.Domain.Localization;
namespace DRADETO.Domain.UseCase
{
    public class GetNewAppointmentRequestDataUseCase
    {
        private readonly IAppointmentRepository appointmentRepository;

        public GetNewAppointmentRequestDataUseCase()
        {
            appointmentRepository = Locator.Current.GetService<IAppointmentRepository>();
        }

        public async Task<TaskGenericResponse<IEnumerable<AppointmentProcedure>>> Execute()
        {
            var response = new TaskGenericResponse<IEnumerable<AppointmentProcedure>>();
            try
            {
                // GetUrlSelectedLang is evaluated inside the try block, so a change of selected
                // language takes effect on the next call, and an exception from it is reported
                // like a repository failure.
                var result = await appointmentRepository
                    .GetAppointmentProcedures(LocalizationExtension.GetUrlSelectedLang());
                response.Data = result;
                return response;

            }
            catch (Exception ex)
            {
                // ApiException keeps its own code, title and subtitle; NoConnectionException gets
                // the fixed no-internet code; everything else gets the generic code and fixed
                // strings.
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
