/*
 * Holds id, clientId and createdOn, all as plain strings.
 */
namespace DRADETO.Data.Model.Payments
{
    public class PayWithAccountResponse
    {
        public string id { get; set; }
        public string clientId { get; set; }
        public string createdOn { get; set; }
    }
}
