/*
 * Id and Label string pair for one notary option.
 */
namespace DRADETO.Domain.Model.Appointment;

public class Notary
{
	public string Id { get; set; }
	public string Label { get; set; }
}
