/*
 * The platform's main thread, which the presentation layer resolves through IMainThreadService.
 */
using BasePresentation.Services;

namespace DRADETO.Droid.Services
{
    public class MainThreadService : IMainThreadService
    {
    }
}
