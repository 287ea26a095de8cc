/*
 * Holds one appointment procedure as the API sends it; its four flag fields are strings, which
 * BaseMapper.MapStringBool reads as true only for "S".
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentProcedureData
    {
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public string descripcionEs { get; set; }
        public string textCompetencia { get; set; }
        public string tieneAtencionVideo { get; set; }
        public string tieneAtencionTelef { get; set; }
        public string tieneAtencionPres { get; set; }
        public string tieneDocumentoNotarial { get; set; }
    }
}
