/*
 * Extends BaseResponse with a content property holding AppointmentQRData.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentQRResponse : BaseResponse
    {
        public AppointmentQRData content { get; set; }
    }
}
