/*
 * Aggregates a profile: name parts, two AddressData entries, three NotificationData entries and
 * two display flags.
 */
namespace DRADETO.Data.Model.MyData
{
    public class UserData
    {
        public string nif { get; set; }
        public string nombreCompleto { get; set; }
        public string nombre { get; set; }
        public string primerApellido { get; set; }
        public string segundoApellido { get; set; }
        public AddressData direccionFiscal { get; set; }
        public AddressData direccionNotificacion { get; set; }
        public NotificationData notificacionElectronica { get; set; }
        public NotificationData notificacionCO2 { get; set; }
        public NotificationData notificacionNEGeneral { get; set; }
        /// <summary>
        /// These are plain flags set by whoever fills the object; nothing here derives them from
        /// the address or notification fields.
        /// </summary>
        public bool showDireccionNotificacion { get; set; }
        public bool ShowNE { get; set; }
    }
}
