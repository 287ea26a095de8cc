/*
 * Body for submitting contact data. The only constructor takes all five values, so no instance can
 * be built without them.
 */
namespace DRADETO.Data.Model.ContactData;

public class ContactDataSubmitRequest
{
    public string email { get; set; }
    public string mobil { get; set; }
    public bool aceptaRGPD { get; set; }

    public bool canalElectronic { get; set; }

    public bool avisos { get; set; }

    /// <summary>
    /// The three bools are positional: rgpd, electronicChannel and notices go to aceptaRGPD,
    /// canalElectronic and avisos in that order. Passing them in the wrong order still compiles.
    /// </summary>
    public ContactDataSubmitRequest(string emailAddress, string phone, bool rgpd, bool electronicChannel, bool notices)
    {
        email = emailAddress;
        mobil = phone;
        aceptaRGPD = rgpd;
        canalElectronic = electronicChannel;
        avisos = notices;
    }
}
