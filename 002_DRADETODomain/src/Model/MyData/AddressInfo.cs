/*
 * A taxpayer address as ready-made text lines, with its id and the DireNoConsolidat flag.
 */
namespace DRADETO.Domain.Model.MyData
{
    public class AddressInfo
    {
        public string IdAddress { get; set; }
        public string ViaYPortalYPisoYLetra { get; set; }
        public string CpYMunicipio { get; set; }
        public string Provincia { get; set; }
        public string Pais { get; set; }
        public bool DireNoConsolidat { get; set; }
    }
}
