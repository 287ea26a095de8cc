/*
 * Builds a flat appointment request from an AppointmentDraft. The draft constructor takes contact
 * and identity fields from the draft's PersonalData, takes scheduling fields from the draft
 * itself, and sends the selected appointment type as description text. The parameterless
 * constructor leaves the notarial fields as empty strings.
 */
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Utils;

namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentDataRequest
    {
        public string EMail { get; set; }
        public string codTema { get; set; }
        public string dataHora { get; set; }
        public string idFiscal { get; set; }
        public string idOficina { get; set; }
        public int idSequencia { get; set; }
        public string movil { get; set; }
        public string nombre { get; set; }
        public string tipusCita { get; set; }
        public string codiCsv { get; set; }
        public string descripcionTramite { get; set; }

        /// <summary>
        /// Neither constructor sets origen, so it stays null unless a caller assigns it.
        /// </summary>
        public string origen { get; set; } = null;
        /// <summary>
        /// These defaults only survive the parameterless constructor, because the draft constructor
        /// overwrites numProtocol, dataDocNotarial and notariNoCatalunya with the draft's values as
        /// they are.
        /// </summary>
        public string numProtocol { get; set; } = "";
        public string dataDocNotarial { get; set; } = "";
        public string notariNoCatalunya { get; set; } = "";
        public string notari { get; set; } = "";
        public string municipi { get; set; } = "";
        public string provincia { get; set; } = "";

        public AppointmentDataRequest()
        {
        }

        public AppointmentDataRequest(AppointmentDraft appointmentDraft)
        {
            // The draft and its PersonalData are dereferenced without checks, so a null draft or a
            // null PersonalData throws a NullReferenceException.
            EMail = appointmentDraft.PersonalData.Mail;
            codTema = appointmentDraft.ProcedureCodType;
            dataHora = appointmentDraft.GetDateWithHour;
            idFiscal = appointmentDraft.PersonalData.NIF;
            idOficina = appointmentDraft.OfficeId;
            idSequencia = appointmentDraft.SequenceId;
            movil = appointmentDraft.PersonalData.Phone;
            nombre = appointmentDraft.PersonalData.UserFullName;
            // The type is sent as the text returned by GetDescription, not as the enum value.
            tipusCita = appointmentDraft.AppointmentTypeSelected.GetDescription();

            numProtocol = appointmentDraft.PersonalData.NumProtocol;
            dataDocNotarial = appointmentDraft.PersonalData.DataDocNotarial;
            notariNoCatalunya = appointmentDraft.PersonalData.NotariNoCatalunya;
            // Notari, Municipi and Provincia contribute only their Key. A null selection becomes
            // an empty string, so a draft with no municipality yields municipi = "".
            notari = appointmentDraft.PersonalData.Notari != null ?
                appointmentDraft.PersonalData.Notari.Key : "";
            municipi = appointmentDraft.PersonalData.Municipi != null ?
                appointmentDraft.PersonalData.Municipi.Key : "";
            provincia = appointmentDraft.PersonalData.Provincia != null ?
                appointmentDraft.PersonalData.Provincia.Key : "";
            codiCsv = appointmentDraft.PersonalData.codiCsv;
            descripcionTramite = appointmentDraft.PersonalData.descripcionTramite;
        }
    }
}
