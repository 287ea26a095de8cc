/*
 * ErrorMessage list, with a generic subclass adding a typed Response.
 */
namespace DRADETO.Domain.Model.Base;

public class RepositoryResponse<T> : RepositoryResponse
{
    public T Response { get; set; }
}

public class RepositoryResponse
{
    public IEnumerable<ErrorMessage> Messages { get; set; }
}
