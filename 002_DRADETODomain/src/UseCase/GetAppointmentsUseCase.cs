/*
 * Lists the current user's appointments for a given state and date, sorted by start hour, inside a
 * TaskGenericResponse. The repository is resolved at construction, while the session is looked up
 * on each call. Only a logged-in session reaches the repository; any other login type gets a
 * response with null Data and no error. The reply's list is ordered and its Messages copied, and
 * exceptions are mapped to error fields by type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;

namespace DRADETO.Domain.UseCase
{
    public class GetAppointmentsUseCase
    {
        private readonly IAppointmentRepository appointmentRepository;

        public GetAppointmentsUseCase()
        {
            appointmentRepository = ServiceLocator.DependencyResolverMixins.GetService<IAppointmentRepository>(ServiceLocator.Locator.Current);
        }

        public async Task<TaskGenericResponse<IEnumerable<AppointmentInfo>>> Execute(string state, string date)
        {
            TaskGenericResponse<IEnumerable<AppointmentInfo>> response = new TaskGenericResponse<IEnumerable<AppointmentInfo>>();

            try
            {
                // The session is fetched inside the try, so a failure to resolve it is reported
                // through the generic error fields like any other exception.
                AppSession session = ServiceLocator.DependencyResolverMixins.GetService<AppSession>(ServiceLocator.Locator.Current);

                // Any login type other than Logged skips the repository call entirely.
                if (session.LoginType == LoginType.Logged)
                {
                    // Service to obtain data
                    var appointmentsData = await appointmentRepository.GetMyAppointments(state, date);

                    // OrderBy is deferred, so the sort runs each time Data is enumerated, but it
                    // is stable. For example, start hours 10, 9, 10 come out as 9, 10, 10, with
                    // the two 10s kept in received order. A null Response makes OrderBy throw at
                    // once, which lands in the generic branch.
                    var appointmentsOrderedList = appointmentsData.Response.OrderBy(x => x.StartHour);

                    // View data preparation
                    response.Data = appointmentsOrderedList;
                    response.Messages = appointmentsData.Messages;

                    return response;
                }
                else
                {
                    // A null Data with no error code is how a non-logged session is reported, so
                    // callers must handle null separately from failures.
                    response.Data = null;
                    return response;
                }
            }
            catch (Exception e)
            {
                // Generic Errors and messages informed in the interface
                if (e is ApiException apiException)
                {
                    // API errors carry the server's code, title and subtitle straight into the
                    // response.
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

                // Error paths return the response too. Execute does not rethrow.
                return response;
            }
        }
    }
}
