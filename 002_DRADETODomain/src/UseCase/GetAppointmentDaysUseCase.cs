/*
 * Asks the appointment repository for the bookable days of one office, topic and type within a
 * given year and month, and wraps the result in a TaskGenericResponse. The repository is resolved
 * once in the constructor. Execute passes its five strings through unchanged and places the
 * repository's return value in Data. Any exception is converted into ErrorCode, TitleMessage and
 * Message instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;

namespace DRADETO.Domain.UseCase
{
    public class GetAppointmentDaysUseCase
    {
        private readonly IAppointmentRepository appointmentRepository;

        public GetAppointmentDaysUseCase()
        {
            appointmentRepository = ServiceLocator.DependencyResolverMixins.GetService<IAppointmentRepository>(ServiceLocator.Locator.Current);
        }

        /// <summary>
        /// Year and month arrive as strings and are neither parsed nor checked here, so format
        /// errors surface only as whatever the repository throws, mapped below.
        /// </summary>
        public async Task<TaskGenericResponse<IEnumerable<AppointmentDay>>> Execute(string idOffice, string topic, string type, string year, string month)
        {
            TaskGenericResponse<IEnumerable<AppointmentDay>> response = new TaskGenericResponse<IEnumerable<AppointmentDay>>();

            try
            {
                // Service to obtain data
                var result = await appointmentRepository.GetAppointmentDays(idOffice, topic, type, year, month);

                // View data preparation
                response.Data = result;

                // Data holds the repository's value as returned, which can be empty or null.
                // Unlike the payment use cases, no Messages are copied.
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
                    // For a lost connection, the code is the fixed no-connection constant, while
                    // the title and text come from the exception itself.
                    response.TitleMessage = connectionException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                }
                else
                {
                    // Any other exception is reduced to fixed title and description strings plus
                    // the generic code, so its own message is discarded.
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }

                return response;
            }
        }
    }
}
