/*
 * Notary list for one IdProvinciaGaudi and IdMunicipilne pair.
 */
namespace DRADETO.Domain.Model.Appointment;

public class AppointmentNotary
{
	public string IdProvinciaGaudi { get; set; }
	public string IdMunicipilne { get; set; }
	public IEnumerable<Notary> Notaris { get; set; }
}
