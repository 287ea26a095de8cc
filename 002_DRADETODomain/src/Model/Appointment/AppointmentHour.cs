/*
 * Bookable time slot: a string Id and Hour plus an int SecuenceId.
 */
namespace DRADETO.Domain.Model.Appointment;

public class AppointmentHour
{
	public string Id { get; set; }
	public string Hour { get; set; }
	public int SecuenceId { get; set; }
}
