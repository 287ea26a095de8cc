/*
 * Fetches news items for a given language string asynchronously.
 */
using DRADETO.Domain.Model.News;

namespace DRADETO.Domain.Repository
{
    public interface INewsRepository
    {
        Task<IEnumerable<NewInfo>> GetNews(string lang);
    }
}
