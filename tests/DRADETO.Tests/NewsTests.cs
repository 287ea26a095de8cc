/*
 * Drives the news list and news detail presenters, with Recorder doubles as their views and
 * navigators. The list's SetNews output gives the items, and clicking one hands it to the
 * navigator's OpenNew. That same object is fed to the detail presenter, whose SetNew and ShowNew
 * calls are checked. The theory runs once per app language and puts the earlier language back in a
 * finally block, so later tests in the "app" collection keep their language.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.News;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.NewDetail;
using DRADETO.Presentation.UI.Features.NewsList;

namespace DRADETO.Tests;

[Collection("app")]
public class NewsTests
{
    [Theory]
    [InlineData(Language.LanguageCA, "Nou calendari de pagament de l'impost de CO2", "https://tax-agency.example/ca/noticies/n2.html")]
    [InlineData(Language.LanguageES, "Nuevo calendario de pago del impuesto de CO2", "https://tax-agency.example/es/noticies/n2.html")]
    public void News_list_reads_the_feed_in_the_app_language_and_opens_one_item(Language lang, string newest, string secondLink)
    {
        Started.App();
        // Saved before switching so the finally block can restore it even when an assertion
        // throws.
        var before = LocalizationExtension.GetSelectedLang();
        LocalizationExtension.Load(lang);
        try
        {
            var (list, listView, listNavigator) = Screens.Open<NewsListPresenter, NewsListUI, INewsListNavigator>();
            list.OnCreate();
            // SetNews is awaited rather than read at once because presenters finish off the
            // calling thread; its first argument is copied to a list so the indexes below stay
            // stable.
            var news = ((IEnumerable<NewInfo>)listView.WaitFor(nameof(NewsListUI.SetNews))[0]).ToList();

            // Newest first; the item linking outside the agency's site is marked external.
            Assert.Equal(newest, news[0].Title);
            Assert.Equal(new[] { false, false, true }, news.Select(n => n.External));

            list.NewClicked(news[1]);
            var item = (NewInfo)listNavigator.WaitFor(nameof(INewsListNavigator.OpenNew))[0];
            var (detail, detailView, detailNavigator) = Screens.Open<NewDetailPresenter, NewDetailUI, INewDetailNavigator>();
            detail.SetData(item);
            detail.OnCreate();
            detail.ShowClicked();

            Assert.Equal(secondLink, ((NewInfo)detailView.WaitFor(nameof(NewDetailUI.SetNew))[0]).Link);
            Assert.Same(item, detailNavigator.WaitFor(nameof(INewDetailNavigator.ShowNew))[0]);
        }
        finally
        {
            LocalizationExtension.Load(before);
        }
    }
}
