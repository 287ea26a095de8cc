using Domain.Services;
using DRADETO.Domain.Localization;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Splash;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class StartTests
{
    [Fact]
    public void Splash_loads_config_and_literals_then_routes_a_first_run_to_the_privacy_policy()
    {
        var (splash, _, navigator) = Screens.Open<SplashPresenter, SplashUI, ISplashNavigator>();
        splash.OnCreate();
        splash.OnResume();

        navigator.WaitFor(nameof(ISplashNavigator.GoPrivacyPolicy));
        Assert.False(navigator.Called(nameof(ISplashNavigator.GoToNewVersion)));
        // A literal that only the back end's literals hold: the app now reads the ones it loaded.
        Assert.NotEqual("ERROR.API.NotFound.Description", "ERROR.API.NotFound.Description".GetLocalizedString());
    }
}
