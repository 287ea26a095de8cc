/*
 * Pairs a Code string with its QR content string.
 */
namespace DRADETO.Domain.Model.Appointment;

public class AppointmentQR
{
	public string Code { get; set; }
	public string QR { get; set; }
}
