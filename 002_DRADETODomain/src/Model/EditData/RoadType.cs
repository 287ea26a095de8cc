/*
 * Id and Label string pair for one road type option.
 */
namespace DRADETO.Domain.Model.EditData;

public class RoadType
{
	public string Id { get; set; }
	public string Label { get; set; }
}
