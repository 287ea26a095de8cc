/*
 * Holds one day entry as a numDia number with a tipusDia string.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentDayData
    {
        public int numDia { get; set; }
        public string tipusDia { get; set; }

        public AppointmentDayData()
        {
        }
    }
}
