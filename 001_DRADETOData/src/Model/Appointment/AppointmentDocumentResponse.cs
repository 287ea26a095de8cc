/*
 * Extends BaseResponse with a content property holding AppointmentDocumentData.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentDocumentResponse : BaseResponse
    {
        public AppointmentDocumentData content { get; set; }

        public AppointmentDocumentResponse()
        {
        }
    }
}
