/*
 * Pairs a nif with a nom; reused for presentador and subjectePassiu.
 */
namespace DRADETO.Data.Model.Taxes
{
    public class TaxFiledFilerPersonResponse
    {
        public string nif { get; set; }
        public string nom { get; set; }
    }
}
