using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Identity;
using DRADETO.Domain.Model.News;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Home;
using DRADETO.Presentation.UI.Features.Splash;

namespace DRADETO.Tests;

/// <summary>The app's start as the Splash screen runs it once: remote config (kept in SQLite) and literals loaded.</summary>
internal static class Started
{
    private static readonly Lazy<bool> once = new(() =>
    {
        StartTests.Start(false);
        return true;
    });

    public static void App() => _ = once.Value;
}

[Collection("app")]
public class HomeTests
{
    [Fact]
    public void Home_shows_the_signed_in_taxpayers_pending_debts_taxes_and_latest_news()
    {
        Started.App();
        Screens.SignIn("00000000T");
        var (home, view, _) = Screens.Open<HomePresenter, HomeUI, IHomeNavigator>();
        home.OnCreate();

        var debts = view.WaitFor(nameof(HomeUI.SetDebts));
        var taxes = (IEnumerable<TaxInfo>)view.WaitFor(nameof(HomeUI.SetTaxes))[0];
        var news = (IEnumerable<NewInfo>)view.WaitFor(nameof(HomeUI.SetNews))[0];
        view.WaitFor(nameof(HomeUI.HideLoading));
        home.OnDestroy();

        Assert.Equal("00000000T", ((UserInfo)view.WaitFor(nameof(HomeUI.SetUser))[0]).NIF);
        // Marta's two pending debts, each with the pending amount the server sums from its parts.
        Assert.Equal(2, (int)debts[1]);
        Assert.Equal(new[] { ("LX-7001001", 439.25), ("LX-7001002", 90.72) },
            ((IEnumerable<DebtInfo>)debts[0]).Select(d => (d.IdLiex, d.ImportPendent)));
        Assert.Equal(new[] { TaxType.CO2, TaxType.Type620 }, taxes.Select(t => t.Type));
        Assert.Equal(3, news.Count());
    }
}
