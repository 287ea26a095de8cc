/*
 * Exception that carries a TitleError alongside the base exception message.
 */
namespace DRADETO.Domain.Model.Base;

public class NoConnectionException : Exception
{
    public string TitleError {get;set;}

    public NoConnectionException(string title, string message) : base(message)
    {
        TitleError = title;
    }
}
