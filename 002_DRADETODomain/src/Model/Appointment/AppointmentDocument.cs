/*
 * Pairs an IdPadoct identifier with file content held as a Base64 string.
 */
namespace DRADETO.Domain.Model.Appointment;

public class AppointmentDocument
{
	public string IdPadoct { get; set; }
	public string Base64File { get; set; }
}
