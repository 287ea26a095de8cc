/*
 * Dialog message pairing a DomainConstants.DialogType with title and subtitle text.
 */
namespace DRADETO.Domain.Model.Base;

public class ErrorMessage
{
    public DomainConstants.DialogType DialogType { get; set; }
    public string Title { get; set; }
    public string Subtitle { get; set; }
}
