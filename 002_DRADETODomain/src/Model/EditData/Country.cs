/*
 * Id and Label string pair for one country option.
 */
namespace DRADETO.Domain.Model.EditData;

public class Country
{
	public string Id { get; set; }
	public string Label { get; set; }
}
