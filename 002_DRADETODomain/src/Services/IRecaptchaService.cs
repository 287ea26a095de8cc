/*
 * Reports client setup and token retrieval through callbacks, while HasClient answers
 * synchronously.
 */
namespace DRADETO.Domain.Services
{
    public interface IRecaptchaService
    {
        void GetClient(Action<bool, string> getClientCallback);
        void GetToken(Action<bool, string, string> getTokenCallback);
        bool HasClient();
    }
}
