/*
 * Returns the image at a given URL as a Base64 string by handing the call straight to the base
 * class download helper.
 */
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Repository;
namespace DRADETO.Data.Repository;

public class ImagesRepository : ApiBaseService, IImagesRepository
{
    public async Task<string> GetBase64Image(string url)
    {
        return await DownloadBase64Image(url)
                                    .ConfigureAwait(false);
    }
}
