/*
 * Holds one address as combined text fields and a direNoConsolidat flag, with no logic.
 */
namespace DRADETO.Data.Model.MyData
{
    public class AddressData
    {
        public string idAdress { get; set; }
        public string viaYPortalYPisoYLetra { get; set; }
        public string cpYMunicipio { get; set; }
        public string provincia { get; set; }
        public string pais { get; set; }
        public bool direNoConsolidat { get; set; }
    }
}
