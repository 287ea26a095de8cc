using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using Domain.Services;
using DRADETO.Data;
using DRADETO.Domain.Localization;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Splash;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class StartTests
{
    /// <summary>Starts the app at the Splash as the phone does and waits until it routes on (config and literals then stand in SQLite).</summary>
    public static (Recorder View, Recorder Navigator) Start(bool firstTime = true)
    {
        Locator.Current.GetService<ISettingsService>().AddOrUpdateValue("FirstTime", firstTime);
        var (splash, view, navigator) = Screens.Open<SplashPresenter, SplashUI, ISplashNavigator>();
        splash.OnCreate();
        splash.OnResume();
        navigator.WaitFor(firstTime ? nameof(ISplashNavigator.GoPrivacyPolicy) : nameof(ISplashNavigator.GoLogin));
        return (view, navigator);
    }

    [Fact]
    public void Splash_loads_config_and_literals_then_routes_a_first_run_to_the_privacy_policy()
    {
        Locator.Current.GetService<ISettingsService>().AddOrUpdateValue("LiteralsLastModified", "");
        var (_, navigator) = Start();

        Assert.False(navigator.Called(nameof(ISplashNavigator.GoToNewVersion)));
        // A literal that only the back end's literals hold: the app now reads the ones it loaded.
        Assert.Equal("No s'ha trobat cap dada amb les dades indicades.", "ERROR.API.NotFound.Description".GetLocalizedString());
        // Keys the back end's literals lack fall back to localization.json; unknown keys stay as they are.
        Assert.Equal("Paga fàcilment", "Onboarding.Page1.Title".GetLocalizedString());
        Assert.Equal("No.Such.Key", "No.Such.Key".GetLocalizedString());
    }

    [Theory]
    [InlineData("inMaintenance", "true", nameof(ISplashNavigator.GoToInMaintenance), null)]
    [InlineData("androidMinVersionName", "1.1.0", nameof(ISplashNavigator.GoToNewVersion), true)]
    [InlineData("androidRecommendedVersionName", "1.1.0", nameof(ISplashNavigator.GoToNewVersion), false)]
    public void Splash_routes_by_the_config_to_maintenance_or_a_mandatory_or_recommended_update(string key, string value, string route, bool? mandatory)
    {
        Locator.Current.GetService<ISettingsService>().AddOrUpdateValue("FirstTime", true);
        var config = JsonNode.Parse(new HttpClient().GetStringAsync(DataConstants.Endpoint + DataConstants.ConfigUrl).Result);
        config["content"][key] = JsonNode.Parse(value is "true" ? value : $"\"{value}\"");
        Recorder navigator;
        using (Serve(config.ToJsonString()))
        {
            var (splash, _, nav) = Screens.Open<SplashPresenter, SplashUI, ISplashNavigator>();
            navigator = nav;
            splash.OnCreate();
            splash.OnResume();
            var args = navigator.WaitFor(route);
            Assert.Equal(mandatory, args[0] as bool?);
            Assert.False(navigator.Called(nameof(ISplashNavigator.GoPrivacyPolicy)));
        }
        if (mandatory == null)
        {
            // Maintenance over: the retry reads the config again and goes on.
            ((Action)navigator.WaitFor(route)[0])();
            navigator.WaitFor(nameof(ISplashNavigator.GoPrivacyPolicy));
        }
    }

    [Fact]
    public void Splash_without_connection_shows_the_no_connection_dialog_and_its_retry_goes_on()
    {
        Locator.Current.GetService<ISettingsService>().AddOrUpdateValue("FirstTime", false);
        var endpoint = DataConstants.Endpoint;
        DataConstants.Endpoint = "http://127.0.0.1:1";
        Recorder view, navigator;
        try
        {
            (var splash, view, navigator) = Screens.Open<SplashPresenter, SplashUI, ISplashNavigator>();
            splash.OnCreate();
            splash.OnResume();
            Assert.False((bool)view.WaitFor(nameof(SplashUI.ShowNoConnectionDialog))[0]);
            Assert.False(navigator.Called(nameof(ISplashNavigator.GoLogin)));
        }
        finally
        {
            DataConstants.Endpoint = endpoint;
        }
        ((Action)view.WaitFor(nameof(SplashUI.ShowNoConnectionDialog))[1])();
        navigator.WaitFor(nameof(ISplashNavigator.GoLogin));
    }

    /// <summary>Points the app at a local server answering every call with the body given, until disposed.</summary>
    private static IDisposable Serve(string body)
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                var bytes = System.Text.Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        });
        var endpoint = DataConstants.Endpoint;
        DataConstants.Endpoint = $"http://127.0.0.1:{port}";
        return new Restore(() => { DataConstants.Endpoint = endpoint; listener.Stop(); });
    }

    private sealed class Restore(Action action) : IDisposable
    {
        public void Dispose() => action();
    }
}
