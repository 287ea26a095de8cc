/*
 * Holds a codi_retorn string and the QR value, which is also a string.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentQRData
    {
        public string codi_retorn { get; set; }
        public string QR { get; set; }
    }
}
