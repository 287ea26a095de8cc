/*
 * Raw file bytes paired with their content type string.
 */
namespace DRADETO.Domain.Model.Base;

public class FileResponse
{
    public byte[] Data { get; set; }
    public string ContentType { get; set; }
}
