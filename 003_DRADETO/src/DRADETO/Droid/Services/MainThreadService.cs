/*
 * The platform's main thread, which the application registers as IMainThreadService. Nothing
 * resolves it or calls a member of it, so it has none.
 */
using BasePresentation.Services;

namespace DRADETO.Droid.Services
{
    public class MainThreadService : IMainThreadService
    {
    }
}
