/*
 * Exception holding Code, Error, TitleError and SubtitleError, set through properties after
 * construction.
 */
namespace DRADETO.Domain.Model.Base;

public class ApiException : Exception
{
	public int Code { get; set; }
	public string Error { get; set; }
	public string TitleError { get; set; }
	public string SubtitleError { get; set; }
}
