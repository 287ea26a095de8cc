/*
 * Returns a Base64 image for a URL and keeps each non-null result in a per-instance dictionary, so
 * later requests for the same URL skip the repository. A null answer is not stored and is fetched
 * again next time. Errors are reported on the response and are not cached.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase;

public class ImageCacheUseCase
{
    private readonly IImagesRepository imagesRepository;
    /// <summary>
    /// Lives as long as this use case instance. Entries are only added or overwritten, never
    /// removed.
    /// </summary>
    private readonly Dictionary<string, string> imageCache = new();

    public ImageCacheUseCase()
    {
        imagesRepository = Locator.Current.GetService<IImagesRepository>();
    }

    public async Task<TaskGenericResponse<string>> Execute(string url)
    {
        var response = new TaskGenericResponse<string>();
        try
        {
            // A null url makes ContainsKey throw ArgumentNullException, which the catch reports as
            // a generic error.
            if (imageCache.ContainsKey(url))
            {
                response.Data = imageCache[url];
                return response;
            }

            var request = await imagesRepository.GetBase64Image(url);
            response.Data = request;
            // Skipping null keeps a missing image from being served from the cache; the next call
            // retries the repository.
            if (request != null)
            {
                imageCache[url] = request;
            }

            return response;
        }
        catch (Exception e)
        {
            // Exceptions map to error fields as in the other use cases, and nothing is stored in
            // the cache.
            switch (e)
            {
                case ApiException appException:
                    response.ErrorCode = appException.Code;
                    response.TitleMessage = appException.TitleError;
                    response.Message = appException.SubtitleError;
                    break;
                case NoConnectionException connException:
                    response.TitleMessage = connException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                    break;
                default:
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                    break;
            }
            return response;
        }
    }
}
