/*
 * Presenter for the news list. On creation it records a screen view, then loads news and shows
 * either an error dialog or the list. Selecting an item opens it through the navigator.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.News;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using ServiceLocator;

namespace DRADETO.Presentation.UI.Features.NewsList;
public class NewsListPresenter : BasePresenter<NewsListUI, INewsListNavigator>
{

    public readonly GetNewsUseCase getNewsUseCase;

    public NewsListPresenter()
    {
        this.getNewsUseCase = Locator.Current.GetService<GetNewsUseCase>();
    }

    public override void OnCreate()
    {
        base.OnCreate();

        var analyticsService = Locator.Current.GetService<IAnalyticsService>();
        analyticsService.TrackScreenView(View.GetName());

        // The task is not awaited, so OnCreate returns while loading runs. The spinner is hidden
        // before the result is checked, whether or not the call failed.
        this.GetNewsAsync().ConfigureAwait(false);
    }

    private async Task GetNewsAsync()
    {
        base.View.ShowLoading();

        var response = await getNewsUseCase.Execute();

        View.HideLoading();

        if (response.ErrorCode > 0)
        {
            View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text");
        }
        else
        {
            View.SetNews(response.Data);
        }
    }

    public void BackClicked()
    {
        this.navigator.Close();
    }

    public void NewClicked(NewInfo info)
    {
        this.navigator.OpenNew(info);
    }
}
