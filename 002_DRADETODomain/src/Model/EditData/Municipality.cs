/*
 * Id and Label string pair for one municipality option.
 */
namespace DRADETO.Domain.Model.EditData;

public class Municipality
{
	public string Id { get; set; }
	public string Label { get; set; }
}
