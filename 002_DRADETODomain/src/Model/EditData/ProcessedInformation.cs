/*
 * Result of processed data: an IdDoc, a Csv and a Tipus string.
 */
namespace DRADETO.Domain.Model.EditData;

public class ProcessedInformation
{
	public string IdDoc { get; set; }
	public string Csv { get; set; }
	public string Tipus { get; set; }

}
