/*
 * Wraps one ProcessedInformation in a Content property.
 */
namespace DRADETO.Domain.Model.EditData;

public class ProcessedInformationInfo
{
	public ProcessedInformation Content { get; set; }
}
