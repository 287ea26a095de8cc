/*
 * Groups the notaris collection of id and label items with the idProvinciaGaudi and idMunicipilne
 * strings.
 */
using System.Collections.Generic;

namespace DRADETO.Data.Model.Appointment
{
    public class AppointmentNotaryData
    {
        public string idProvinciaGaudi { get; set; }
        public string idMunicipilne { get; set; }
        public IEnumerable<NotaryData> notaris { get; set; }
    }
}
