/*
 * Named content string together with a type string.
 */
namespace DRADETO.Domain.Model.CSV;

public class CSVInfo
{
	public string Name { get; set; }
	public string Content { get; set; }
	public string Type { get; set; } 
}
