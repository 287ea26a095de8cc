/*
 * Full address record whose names, codes and coordinates are all held as strings. It can be
 * created empty, copied from another AddressReceived, or mapped from an Address; AddressNormalized
 * builds on the two copying constructors.
 */
namespace DRADETO.Domain.Model.EditData;

public class AddressReceived
{
    public string Id { get; set; }
    public string Provincia { get; set; }
    public string Municipi { get; set; }
    public string Localitat { get; set; }
    public string Tvia { get; set; }
    public string Via { get; set; }
    public string Tnum { get; set; }
    public string Num { get; set; }
    public string Qualnum { get; set; }
    public string Pis { get; set; }
    public string Bloc { get; set; }
    public string Portal { get; set; }
    public string Escala { get; set; }
    public string Porta { get; set; }
    public string Compl { get; set; }
    public string Cp { get; set; }
    public string CodPaisHomoge { get; set; }
    public string CodProvinciaHomoge { get; set; }
    public string CodMunicipiHomoge { get; set; }
    public string CodTviaHomoge { get; set; }
    public string CodTnumHomoge { get; set; }
    public string CodPaisIne { get; set; }
    public string CodProvinciaIne { get; set; }
    public string CodMnicipiIne { get; set; }
    public string Comaut { get; set; }
    public string CodComaut { get; set; }
    public string Comarca { get; set; }
    public string CodComarca { get; set; }
    public string Longitud { get; set; }
    public string Latitud { get; set; }
    public string Utmx { get; set; }
    public string Utmy { get; set; }
    public string Fiab { get; set; }
    public string Cert { get; set; }
    public string Flag { get; set; }
    public string IdAdrecCens { get; set; }
    public string Country { get; set; }
    
    /// <summary>
    /// Leaves every property null, whereas the Address constructor fills unmapped ones with empty
    /// strings.
    /// </summary>
    public AddressReceived(){}
    
    /// <summary>
    /// Copies all 37 properties one by one, so a property added to the class must also be added
    /// here or copies will leave it unset; a null argument throws NullReferenceException.
    /// </summary>
    public AddressReceived(AddressReceived from)
    {
        Id = from.Id;
        Provincia = from.Provincia;
        Municipi = from.Municipi;
        Localitat = from.Localitat;
        Tvia = from.Tvia;
        Via = from.Via;
        Tnum = from.Tnum;
        Num = from.Num;
        Qualnum = from.Qualnum;
        Pis = from.Pis;
        Bloc = from.Bloc;
        Portal = from.Portal;
        Escala = from.Escala;
        Porta = from.Porta;
        Compl = from.Compl;
        Cp = from.Cp;
        CodPaisHomoge = from.CodPaisHomoge;
        CodProvinciaHomoge = from.CodProvinciaHomoge;
        CodMunicipiHomoge = from.CodMunicipiHomoge;
        CodTviaHomoge = from.CodTviaHomoge;
        CodTnumHomoge = from.CodTnumHomoge;
        CodPaisIne = from.CodPaisIne;
        CodProvinciaIne = from.CodProvinciaIne;
        CodMnicipiIne = from.CodMnicipiIne;
        Comaut = from.Comaut;
        CodComaut = from.CodComaut;
        Comarca = from.Comarca;
        CodComarca = from.CodComarca;
        Longitud = from.Longitud;
        Latitud = from.Latitud;
        Utmx = from.Utmx;
        Utmy = from.Utmy;
        Fiab = from.Fiab;
        Cert = from.Cert;
        Flag = from.Flag;
        IdAdrecCens = from.IdAdrecCens;
        Country = from.Country;
    }

    /// <summary>
    /// Maps Address fields onto this record; properties Address does not supply, such as the Ine
    /// codes, Comarca, coordinates, Utmx and Utmy, become empty strings rather than null.
    /// </summary>
    public AddressReceived(Address address)
    {
        // Id starts empty, since an Address supplies none.
        Id = "";
        Provincia = address.Province;
        Municipi = address.Municipality;
        Localitat = "";
        Tvia = address.StreetType;
        Via = address.StreetName;
        Tnum = address.NumerationType;
        // Number is turned into text with ToString; the other mapped fields are assigned as they
        // are.
        Num = address.Number.ToString();
        Qualnum = "";
        Pis = address.Floor;
        Bloc = "";
        Portal = "";
        Escala = address.Stair;
        Porta = address.Door;
        Compl = "";
        Cp = address.ZipCode;
        // Left empty here; AddressNormalized's Address constructor sets it from its country code
        // afterwards.
        CodPaisHomoge =  "";
        CodProvinciaHomoge = address.codProvinciaHomoge;
        CodMunicipiHomoge = address.codMunicipiHomoge;
        CodTviaHomoge = address.codTviaHomoge;
        CodTnumHomoge = address.codTnumHomoge;
        CodPaisIne = "";
        CodProvinciaIne = "";
        CodMnicipiIne = "";
        Comaut = "";
        CodComaut = "";
        Comarca = "";
        CodComarca = "";
        Longitud = "";
        Latitud = "";
        Utmx = "";
        Utmy = "";
        Fiab = "";
        Cert = "";
        Flag = "";
        IdAdrecCens = "";
        Country = address.Country;
    }
    
}
