/*
 * Loads the app configuration and the literals, the literals as a two-level string dictionary.
 */
using DRADETO.Domain.Model.Config;

namespace DRADETO.Domain.Repository
{
    public interface IConfigRepository
    {
        Task<ConfigInfo> GetConfig();

        Task<Dictionary<string, Dictionary<string, string>>> GetLiterals();
    }
}
