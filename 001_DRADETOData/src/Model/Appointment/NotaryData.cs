/*
 * One item of the notaris collection, held as id and label strings.
 */
namespace DRADETO.Data.Model.Appointment
{
    public class NotaryData
    {
        public string id { get; set; }
        public string label { get; set; }
    }
}
