/*
 * Pairs an idPadoct string with file content kept in base64File.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentDocumentData
    {
        public string idPadoct { get; set; }
        public string base64File { get; set; }

        public AppointmentDocumentData()
        {
        }
    }
}
