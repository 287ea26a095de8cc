/*
 * Extends BaseResponse with a content property holding AppointmentDetailData.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentDetailResponse : BaseResponse
    {
        public AppointmentDetailData content { get; set; }

        public AppointmentDetailResponse()
        {
        }
    }
}
