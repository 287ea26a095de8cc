/*
 * Groups idCita, idDocument and nif for a document request. The only constructor takes all three
 * and stores them unchecked, so null values pass through.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentDocumentRequest
    {
        public string idCita { get; set; }
        public string idDocument { get; set; }
        public string nif { get; set; }

        public AppointmentDocumentRequest(string idCita, string idDocument, string nif)
        {
            this.idCita = idCita;
            this.idDocument = idDocument;
            this.nif = nif;
        }
    }
}
