/*
 * Phone, email, and whether the phone is a mobile.
 */
namespace DRADETO.Domain.Model.MyData
{

    public class NotificationInfo
    {
        public string Telefono { get; set; }
        public string Email { get; set; }
        public bool EsMovil { get; set; }
    }

}
