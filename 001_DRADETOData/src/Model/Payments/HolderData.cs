/*
 * An id and label pair with settable properties and no logic.
 */
namespace DRADETO.Data.Model.Payments
{
    public class HolderData
    {
        public string id { get; set; }
        public string label { get; set; }
    }
}
