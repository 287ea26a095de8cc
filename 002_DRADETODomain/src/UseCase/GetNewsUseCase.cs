/*
 * Fetches news for the currently selected language from the news repository, caps the list at 50
 * items and wraps it in a TaskGenericResponse. Every exception is caught and mapped into the
 * response's error code, title and message instead of being rethrown, so callers inspect the
 * response rather than catching anything.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Config;
using DRADETO.Domain.Model.News;
using DRADETO.Domain.Repository;
using ServiceLocator;

namespace DRADETO.Domain.UseCase
{
    public class GetNewsUseCase
    {
        private readonly INewsRepository newsRepository;

        public GetNewsUseCase()
        {
            // The repository is resolved from the service locator once, when the use case is
            // built.
            newsRepository = Locator.Current.GetService<INewsRepository>();
        }

        public async Task<TaskGenericResponse<IEnumerable<NewInfo>>> Execute()
        {
            var response = new TaskGenericResponse<IEnumerable<NewInfo>>();

            try
            {
                var news = await newsRepository.GetNews(LocalizationExtension.GetUrlSelectedLang());
                // Count() may walk the whole sequence once, and Take is deferred. With 73 items,
                // Data becomes a lazy view of the first 50. With exactly 50 items, the whole
                // sequence is passed through untouched.
                if (news.Count() > 50)
                {
                    response.Data = news.Take(50);
                }
                else
                {
                    response.Data = news;
                }

                return response;
            }
            catch (Exception e)
            {
                if (e is ApiException exApk)
                {
                    response.ErrorCode = exApk.Code;
                    response.TitleMessage = exApk.TitleError;
                    response.Message = exApk.SubtitleError;
                }
                else if (e is NoConnectionException exNc)
                {
                    response.TitleMessage = exNc.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                }
                else
                {
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }

                return response;
            }
        }
    }
}
