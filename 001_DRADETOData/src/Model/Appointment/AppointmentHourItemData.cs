/*
 * One horesLliures item, made of an id string and a label string.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentHourItemData
    {
        public string id { get; set; }
        public string label { get; set; }
    }
}
