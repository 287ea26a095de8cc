/*
 * Describes one appointment in a list: its office details, status, type, folder and appointment
 * ids, and the notarial document fields. horaInicioCita is the only DateTime. Every other field,
 * including latitudOficina and longitudOficina, is a string.
 */
using System;

namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentsData
    {
        public string centreOficina { get; set; }
        public string codPostal { get; set; }
        public string descrTeci { get; set; }
        public string direcOficina { get; set; }
        public string estatCita { get; set; }
        public DateTime horaInicioCita { get; set; }
        public string idCarpetaCita { get; set; }
        public string idCita { get; set; }
        public string latitudOficina { get; set; }
        public string longitudOficina { get; set; }
        public string poblacioOficina { get; set; }
        public string telefonOficina { get; set; }
        public string tipusCita { get; set; }

        public string fechaDocNotarial { get; set; }
        public string apellidosNotariDocNotarial { get; set; }
        public string nomMunicipioDocNotarial { get; set; }
        public string nomNotariDocNotarial { get; set; }
        public string nomProvinciaDocNotarial { get; set; }
        public string numProtocolDocNotarial { get; set; }
        /// <summary>
        /// This flag is held as text rather than as a bool.
        /// </summary>
        public string EsNotariForaCatalunya { get; set; }
    }
}
