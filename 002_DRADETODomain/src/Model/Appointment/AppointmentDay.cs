/*
 * Calendar day stored as separate day, month and year numbers, plus a category from
 * AppointmentDayTypesEnum for how it can be booked.
 */
namespace DRADETO.Domain.Model.Appointment;

public enum AppointmentDayTypesEnum
{
    Available,
    NonAvailable,
    Saturday,
    Sunday,
    Holiday
}

public class AppointmentDay
{
    public int NumDay { get; set; }
    public int Month { get; set; }
    public int Year { get; set; }
    public AppointmentDayTypesEnum TypeDay { get; set; }
}
