/*
 * Property bag with an int CodiError plus the DescMesa, IdCita and IdCarpeta strings.
 */
namespace DRADETO.Domain.Model.Appointment;

public class AppointmentCreated
{
	public int CodiError { get; set; }
    public string DescMesa { get; set; }
    public string IdCita { get; set; }
    public string IdCarpeta { get; set; }
}
