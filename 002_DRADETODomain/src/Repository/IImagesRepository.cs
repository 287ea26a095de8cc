/*
 * Fetches the image at a URL, returning it as a Base64 string.
 */
namespace DRADETO.Domain.Repository
{
    public interface IImagesRepository
    {
        Task<string> GetBase64Image(string url);
    }
}
