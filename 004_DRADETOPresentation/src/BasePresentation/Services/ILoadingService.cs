namespace BasePresentation.Services;

/// <summary>
/// Shows and hides the loading overlay over the screen given to SetController.
/// </summary>
public interface ILoadingService
{
    void SetController(object controller);

    void ShowLoading(int type = 0);

    void HideLoading(int type = 0);
}
