/*
 * Holds a codiError number, an idSequencia and the horesLliures collection of id and label items.
 */
using System.Collections.Generic;

namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentHourData
    {
        public int codiError { get; set; }
        public int idSequencia { get; set; }
        public IEnumerable<AppointmentHourItemData> horesLliures { get; set; }
    }
}
