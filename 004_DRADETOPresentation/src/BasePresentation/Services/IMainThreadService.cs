namespace BasePresentation.Services;

/// <summary>
/// The platform's main thread, registered by the app.
/// </summary>
public interface IMainThreadService
{
}
