/*
 * Carries one appointment's details as strings: date and hour, desk, office and topic
 * descriptions, address, contact data, the documentation text, descripcionTramite and codiCsv,
 * plus a usuari flag. Only a parameterless constructor exists, so every string starts as null and
 * usuari starts as false.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentDetailData
    {
        public string codPostal { get; set; }
        public string data { get; set; }
        public string descMesa { get; set; }
        public string descOficina { get; set; }
        public string descTema { get; set; }
        public string direccio { get; set; }
        public string email { get; set; }
        public string hora { get; set; }
        public string idCita { get; set; }
        public string municipi { get; set; }
        public string nif { get; set; }
        public string nomComplet { get; set; }
        public string telefon { get; set; }
        public string telefonOfic { get; set; }
        public string texteDocumentacioAportar { get; set; }
        public string descripcionTramite { get; set; }

        public string codiCsv { get; set; }

        public bool usuari { get; set; }

        public AppointmentDetailData()
        {
        }
    }
}
