/*
 * Id and Label string pair for one postcode option.
 */
namespace DRADETO.Domain.Model.EditData;

public class ZipCode
{
	public string Id { get; set; }
	public string Label { get; set; }
}
