/*
 * Wraps the electronic notification choice, a Tipo text and a flag, in a Content envelope.
 */
namespace DRADETO.Domain.Model.MyData
{

    public class ElectronicNotification
    {
        public string Tipo { get; set; }
        public bool NotificacioElectronica { get; set; }
    }

    public class ElectronicNotificationInfo
    {
        public ElectronicNotification Content { get; set; }
    }

}
