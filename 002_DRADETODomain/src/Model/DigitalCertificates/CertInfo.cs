/*
 * Certificate record stored in SQLite and keyed by SerialNumber, with optional start and end
 * dates, an issuer, raw byte Content and a company flag.
 */
using SQLite;

namespace DRADETO.Domain.Model.DigitalCertificates;

public class CertInfo
{
    [PrimaryKey]
    public string SerialNumber { get; set; }
    public string NumberIdentifier { get; set; }
    public string Name { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public string Issuer { get; set; }
    public byte[] Content { get; set; }
    public bool IsCompany { get; set; }
}
