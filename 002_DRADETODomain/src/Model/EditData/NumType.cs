/*
 * Id and Label string pair for one numbering type option.
 */
namespace DRADETO.Domain.Model.EditData;

public class NumType
{
	public string Id { get; set; }
	public string Label { get; set; }
}
