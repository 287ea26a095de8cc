/*
 * Extends BaseResponse with a content property holding AppointmentNotaryData.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentNotaryResponse : BaseResponse
    {
        public AppointmentNotaryData content { get; set; }
    }
}
