/*
 * Pairs a tipo string with a notificacioElectronica flag and holds no logic beyond these two
 * properties.
 */
namespace DRADETO.Data.Model.MyData
{
    /// <summary>
    /// Models the data used to display the Electronic Notification
    /// </summary>
    public class ElectronicNotificationData
    {
        public string tipo { get; set; }
        public bool notificacioElectronica { get; set; }
    }
}
