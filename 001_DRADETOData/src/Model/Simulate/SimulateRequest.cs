/*
 * Holds the settable fields of a simulate request; dateLogin is an int, not a DateTime.
 */
namespace DRADETO.Data.Model.Simulate
{
    public class SimulateRequest
    {
        public string nifUser { get; set; }
        public string nifCompany { get; set; }
        public string method { get; set; }
        public string certificateType { get; set; }
        public int dateLogin { get; set; }
    }
}
