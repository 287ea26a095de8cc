/*
 * Result wrapper with error code, message, title and an ErrorMessage list; the generic subclass
 * adds a typed Data payload.
 */
namespace DRADETO.Domain.Model.Base;

public class TaskGenericResponse<T> : TaskGenericResponse
{
    public T Data { get; set; }
}

public class TaskGenericResponse
{
    public int ErrorCode { get; set; }
    public string Message { get; set; }
    public string TitleMessage { get; set; }
    public IEnumerable<ErrorMessage> Messages { get; set; }
}
