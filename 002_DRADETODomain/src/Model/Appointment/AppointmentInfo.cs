/*
 * Read model of a booked appointment, with display strings built from its office, address, start
 * time and notarial fields.
 */
using DRADETO.Domain.Localization;

namespace DRADETO.Domain.Model.Appointment;

public class AppointmentInfo
{
    public string Office { get; set; }
    public string CodPostal { get; set; }
    /// <summary>
    /// The custom format uses the current culture's separators; any dots in the result are then
    /// removed and letters upper-cased.
    /// </summary>
    public string Date => StartHour.ToString("dd/MM/yyyy HH:mm").Replace(".", string.Empty).ToUpper();
    public string DescriptionTeci { get; set; }
    public string Info => DescriptionTeci;
    public string Location
    {
        get
        {
            // No address gives just Office, or empty; otherwise e.g. Office "O", address "A",
            // CodPostal "08001", City "C" gives "O\nA, 08001 C", and without CodPostal "O\nA, C".
            if(OfficeAddress == null)
            {
                return Office ?? "";
            }
            if(CodPostal != null)
            {
                return $"{Office}\n{OfficeAddress}, {CodPostal} {City}";
            }
            return $"{Office}\n{OfficeAddress}, {City}";
        }
    }
    public string OfficeAddress { get; set; }
    public string Status { get; set; }
    public DateTime StartHour { get; set; }
    public string FolderId { get; set; }
    public string AppointmentId { get; set; }
    public double? OfficeLatitude { get; set; }
    public double? OfficeLongitude { get; set; }
    public string City { get; set; }
    public string Phone { get; set; }
    public string CodeType { get; set; }

    public string Channel {  get; set; }
    public string Province { get; set; }
    public string Municipality { get; set; }
    public string Notary { get; set; }
    public string ProtocolNumber { get; set; }
    public DateTime? DocumentDate { get; set; }
    public bool notaryNotInCatalunya { get; set; }

}
