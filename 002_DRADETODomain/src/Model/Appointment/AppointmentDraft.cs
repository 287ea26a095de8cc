/*
 * Collects the choices made while booking an appointment: procedure, channel, office, date, time
 * sequence and personal data. AppointmentStepEnum lists those steps.
 */
namespace DRADETO.Domain.Model.Appointment;

public class AppointmentDraft
{
    public string ProcedureName { get; set; }
    public string ProcedureCodType { get; set; }
    public AppointmentTypeEnum AppointmentTypeSelected { get; set; }
    public bool HasNotarialDocument { get; set; }
    /// <summary>
    /// Defaults to the local time at construction, and PersonalData starts non-null, so a fresh
    /// draft can be read at once.
    /// </summary>
    public DateTime DateSelected { get; set; } = DateTime.Now;
    public string OfficeId { get; set; }
    public string OfficeAddress { get; set; }
    public string OfficeName { get; set; }
    public int SequenceId { get; set; }
    public PersonalData PersonalData { get; set; } = new();
    /// <summary>
    /// Month and year are unpadded numbers; e.g. March gives "3".
    /// </summary>
    public string GetMonth => DateSelected.Month.ToString();
    public string GetYear => DateSelected.Year.ToString();
    public string GetDate => DateSelected.ToString(DomainConstants.DATE_TIME_FORMAT);
    public string GetDateWithHour => DateSelected.ToString(DomainConstants.DATE_TIME_WITH_HOUR_FORMAT);
    /// <summary>
    /// Requires ProcedureCodType to be set; a null value makes this throw.
    /// </summary>
    public bool ProcedureSelectedIsDonations => ProcedureCodType.Equals(DomainConstants.DONATIONS_CODE);
}

public enum AppointmentStepEnum
{
    ProcedureType,
    Channel, 
    Office,
    SelectDate, 
    PersonalData,
    DataForm,
    Confirm
}
