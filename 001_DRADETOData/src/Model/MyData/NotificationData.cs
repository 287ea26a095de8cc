/*
 * Holds a telefono, an email and an esMovil flag.
 */
namespace DRADETO.Data.Model.MyData
{
    public class NotificationData
    {
        public string telefono { get; set; }
        public string email { get; set; }
        public bool esMovil { get; set; }
    }
}
