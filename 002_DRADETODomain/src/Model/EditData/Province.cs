/*
 * Id and Label string pair for one province option.
 */
namespace DRADETO.Domain.Model.EditData;

public class Province
{
	public string Id { get; set; }
	public string Label { get; set; }
}
