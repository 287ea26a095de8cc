/*
 * Address models for editing data. AddressReceivedData holds a full address as received, including
 * text parts, homogenised codes, INE codes, region fields and coordinates. PostalAddressData is a
 * smaller postal subset. ProcessedAddressData is the shape sent back; it is either filled
 * afterwards through its empty constructor or copied field by field from a domain
 * AddressNormalized. The remaining classes are id/label option pairs for pick lists. Apart from
 * that one copy, no type here holds logic.
 */
namespace DRADETO.Data.Model.EditData;

public class AddressReceivedData
{
    public string id { get; set; }
    public string provincia { get; set; }
    public string municipi { get; set; }
    public string localitat { get; set; }

    public string tvia { get; set; }
    public string via { get; set; }
    public string tnum { get; set; }
    public string num { get; set; }
    public string qualnum { get; set; }
    public string pis { get; set; }
    public string bloc { get; set; }
    public string portal { get; set; }
    public string escala { get; set; }
    public string porta { get; set; }
    public string compl { get; set; }
    public string cp { get; set; }

//Codificación de campos
    public string codPaisHomoge { get; set; }
    public string codProvinciaHomoge { get; set; }
    public string codMunicipiHomoge { get; set; }
    public string codTviaHomoge { get; set; }
    public string codTnumHomoge { get; set; }

//Codificación de campos INE
    public string codPaisIne { get; set; }
    public string codProvinciaIne { get; set; }
    public string codMunicipiIne { get; set; }

// Para comarca y comunidad autonoma del inmueble.
    public string comaut { get; set; }
    public string codComaut { get; set; }
    public string comarca { get; set; }
    public string codComarca { get; set; }

// Coordenadas de la dirección.
    public string? longitud { get; set; }
    public string? latitud { get; set; }
    public string utmx { get; set; }
    public string utmy { get; set; }
    public string fiab { get; set; }

    public string cert { get; set; }
    public string flag { get; set; }

    public string idAdrecCens { get; set; }
}

/// <summary>
/// CountryData, MunicipalityData, NumTypeData, ProvinceData, RoadTypeData and ZipCodeData all share
/// this id/label shape, one per pick list.
/// </summary>
public class CountryData
{
    public string id { get; set; }
    public string label { get; set; }
}

public class MunicipalityData
{
    public string id { get; set; }
    public string label { get; set; }
}

public class NumTypeData
{
    public string id { get; set; }
    public string label { get; set; }
}

/// <summary>
/// Postal subset of an address that keeps both the homogenised codes and their text for province,
/// municipality, street type and numbering type.
/// </summary>
public class PostalAddressData
{
    public string codProvinciaHomoge { get; set; }
    public string provincia { get; set; }
    public string codMunicipiHomoge { get; set; }
    public string municipi { get; set; }
    public string codTviaHomoge { get; set; }
    public string tvia { get; set; }
    public string via { get; set; }
    public string tnum { get; set; }
    public string codTnumHomoge { get; set; }
    public string cp { get; set; }
    public string num { get; set; }
    public string compl { get; set; }
    public string localitatmunicipi { get; set; }
}

/// <summary>
/// Outgoing address shape. Several of its names differ from those in AddressReceivedData
/// (codiProvincia, codiMunicipi, codPostal, lletra), so the two are not interchangeable by name.
/// </summary>
public class ProcessedAddressData
{
    public string tipusVia { get; set; }
    public string direccio { get; set; }
    public string codTipusVia { get; set; }
    public string tnum { get; set; }
    public string codiTipusNumeracio { get; set; }
    public string num { get; set; }
    public string lletra { get; set; }
    public string escala { get; set; }
    public string pis { get; set; }
    public string porta { get; set; }
    public string bloc { get; set; }
    public string pais { get; set; }
    public string codPais { get; set; }
    public string provincia { get; set; }
    public string codiProvincia { get; set; }
    public string municipi { get; set; }
    public string codiMunicipi { get; set; }
    public string codPostal { get; set; }
    public string codPaisIne { get; set; }
    public string codProvinciaIne { get; set; }
    public string codMunicipiIne { get; set; }
    public string comarca { get; set; }
    public string codiComarca { get; set; }
    public string comaut { get; set; }
    public string codComaut { get; set; }
    public string longitud { get; set; }
    public string latitud { get; set; }
    public string utmx { get; set; }
    public string utmy { get; set; }
    public string idAdrecCens { get; set; }
    public string compl { get; set; }
    public string portal { get; set; }
    public string idAnteriorAdreca { get; set; }
    public string flagAdressNormalitzada { get; set; }

    /// <summary>
    /// Leaves every property null, so an instance can be built empty and filled afterwards.
    /// </summary>
    public ProcessedAddressData()
    {
    }

    /// <summary>
    /// A manual copy rather than one matched by name: Via goes to direccio, Letter to lletra,
    /// Country to pais, Cp to codPostal, CodMnicipiIne to codMunicipiIne and NotificationAddressId
    /// to idAnteriorAdreca. A property added on either side needs its own line here. A null
    /// addressNormalized throws on the first read.
    /// </summary>
    public ProcessedAddressData(DRADETO.Domain.Model.EditData.AddressNormalized addressNormalized)
    {
        this.tipusVia = addressNormalized.Tvia;
        this.direccio = addressNormalized.Via;
        this.codTipusVia = addressNormalized.CodTviaHomoge;
        this.tnum = addressNormalized.Tnum;
        this.codiTipusNumeracio = addressNormalized.CodTnumHomoge;
        this.num = addressNormalized.Num;
        this.lletra = addressNormalized.Letter;
        this.escala = addressNormalized.Escala;
        this.pis = addressNormalized.Pis;
        this.porta = addressNormalized.Porta;
        this.bloc = addressNormalized.Bloc;
        this.pais = addressNormalized.Country;
        this.codPais = addressNormalized.CodPaisHomoge;
        this.provincia = addressNormalized.Provincia;
        this.codiProvincia = addressNormalized.CodProvinciaHomoge;
        this.municipi = addressNormalized.Municipi;
        this.codiMunicipi = addressNormalized.CodMunicipiHomoge;
        this.codPostal = addressNormalized.Cp;
        this.codPaisIne = addressNormalized.CodPaisIne;
        this.codProvinciaIne = addressNormalized.CodProvinciaIne;
        this.codMunicipiIne = addressNormalized.CodMnicipiIne;
        this.comarca = addressNormalized.Comarca;
        this.codiComarca = addressNormalized.CodComarca;
        this.comaut = addressNormalized.Comaut;
        this.codComaut = addressNormalized.CodComaut;
        this.longitud = addressNormalized.Longitud;
        this.latitud = addressNormalized.Latitud;
        this.utmx = addressNormalized.Utmx;
        this.utmy = addressNormalized.Utmy;
        this.idAdrecCens = addressNormalized.IdAdrecCens;
        this.compl = addressNormalized.Compl;
        this.portal = addressNormalized.Portal;
        this.idAnteriorAdreca = addressNormalized.NotificationAddressId;
        // Not copied from the source: after this constructor the flag is always an empty string,
        // while after the parameterless constructor it is null.
        this.flagAdressNormalitzada = "";
    }
}

/// <summary>
/// Reference to a processed document: idDoc, csv and tipus.
/// </summary>
public class ProcessedInformationData
{
    public string idDoc { get; set; }
    public string csv { get; set; }
    public string tipus { get; set; }
}

public class ProvinceData
{
    public string id { get; set; }
    public string label { get; set; }
}

public class RoadTypeData
{
    public string id { get; set; }
    public string label { get; set; }
}

public class ZipCodeData
{
    public string id { get; set; }
    public string label { get; set; }
}
