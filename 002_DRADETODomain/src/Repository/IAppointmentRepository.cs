/*
 * Declares asynchronous appointment access: free days and hours for an office and topic,
 * procedures by language, the user's appointments, detail, QR, document, notaries, booking and
 * cancelling. Identifiers and dates are strings, except in GetNotaryList, which takes a DateTime.
 * Only GetMyAppointments wraps its result in RepositoryResponse.
 */
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;

namespace DRADETO.Domain.Repository
{
    public interface IAppointmentRepository
    {
        Task<IEnumerable<AppointmentDay>> GetAppointmentDays(string idOffice, string topic, string type, string year, string month);

        Task<IEnumerable<AppointmentHour>> GetAppointmentHours(string idOffice, string topic, string date);

        Task<IEnumerable<AppointmentProcedure>> GetAppointmentProcedures(string lang);

        Task<RepositoryResponse<IEnumerable<AppointmentInfo>>> GetMyAppointments(string state, string date);

        Task<AppointmentDetail> GetAppointmentDetail(string appointmentId, string documentId);

        Task<AppointmentQR> GetAppointmentQR(string appointmentId);

        Task<string> CancelAppointment(AppointmentDetail appointment);

        /// <summary>
        /// Booking needs a recaptcha token passed alongside the draft.
        /// </summary>
        Task<AppointmentCreated> MakeAppointment(AppointmentDraft appointmentDraft, string recaptchaToken);

        Task<AppointmentNotary> GetNotaryList(string provinceID, string municipalityID, DateTime date);

        Task<AppointmentDocument> GetAppointmentDocument(string appointmentId, string documentId, string nif);
    }
}
