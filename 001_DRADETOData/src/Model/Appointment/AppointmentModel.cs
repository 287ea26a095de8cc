/*
 * Request and response shapes for cancelling, creating and querying appointments. Properties are
 * plain get/set pairs whose lower-case names are kept as the serialized field names. Only the
 * notary request computes anything, and it does so in its constructor. AppointmentCancelResponse
 * is the only type here that builds on BaseResponse.
 */
namespace DRADETO.Data.Model.Appointment;

public class AppointmentCancelRequest
{
    public int codiError { get; set; }
    public string codPostal { get; set; }
    public string data { get; set; }
    public string descMesa { get; set; }
    public string descOficina { get; set; }
    public string descTema { get; set; }
    public string direccio { get; set; }
    public string email { get; set; }
    public string hora { get; set; }
    public string idCita { get; set; }
    public string municipi { get; set; }
    public string nif { get; set; }
    public string nomComplet { get; set; }
    public string telefon { get; set; }
    public string telefonOfic { get; set; }
    public string texteCompetencia { get; set; }
    public string texteDocumentacioAportar { get; set; }
    public bool usuari { get; set; }
}

/// <summary>
/// Adds a single string content to whatever BaseResponse already carries.
/// </summary>
public class AppointmentCancelResponse : BaseResponse
{
    public string content { get; set; }
}

public class AppointmentCreatedResponse
{
    public int codiError { get; set; }
    public string descMesa { get; set; }
    public string idCita { get; set; }
    public string idCarpeta { get; set; }
}

public class AppointmentNotaryRequest
{
    public string idProv { get; set; }
    public string idMunicipi { get; set; }
    public string date { get; set; }

    /// <summary>
    /// The date becomes an eight-digit string of year, month and day with no separators. The time
    /// of day in requestDate is dropped, so any two moments on the same day give the same date
    /// value.
    /// </summary>
    public AppointmentNotaryRequest(string provinceId, string municipalityId, DateTime requestDate)
    {
        this.idProv = provinceId;
        this.idMunicipi = municipalityId;
        this.date = requestDate.ToString("yyyyMMdd");
    }
}
