/*
 * Carries estat and date, both as plain strings, for an appointment list request.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentListRequest
    {
        public string estat { get; set; }

        public string date { get; set; }
    }
}
