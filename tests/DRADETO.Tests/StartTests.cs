/*
 * Starts the app at the Splash presenter and checks its routes. A first run goes to the privacy
 * policy and a later run goes to login. Maintenance or a new version is shown when the config says
 * so, and a no-connection dialog appears when the back end can't be reached. Other tests use Start
 * to reach a known starting point. Config variants come from a local HttpListener that answers
 * every request with one body, while DataConstants.Endpoint points at it and is restored
 * afterwards.
 */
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
    /// <summary>Starts the app at the Splash and waits for its route (config and literals then stand in SQLite).</summary>
    public static (SplashPresenter, Recorder View, Recorder Navigator) Start(bool? firstTime, string route = null)
    {
        // A null firstTime leaves the stored FirstTime setting as it is.
        if (firstTime != null)
            Locator.Current.GetService<ISettingsService>().AddOrUpdateValue("FirstTime", firstTime.Value);
        var (splash, view, navigator) = Screens.Open<SplashPresenter, SplashUI, ISplashNavigator>();
        splash.OnCreate();
        splash.OnResume();
        // Without an explicit route, a true firstTime expects GoPrivacyPolicy, while false or null
        // expects GoLogin.
        navigator.WaitFor(route ?? (firstTime == true ? "GoPrivacyPolicy" : "GoLogin"));
        return (splash, view, navigator);
    }

    [Fact]
    public void Splash_loads_config_and_literals_then_routes_a_first_run_to_the_privacy_policy()
    {
        Locator.Current.GetService<ISettingsService>().AddOrUpdateValue("LiteralsLastModified", "");
        var (_, _, navigator) = Start(true);

        Assert.False(navigator.Called("GoToNewVersion"));
        // A literal only the back end holds; a key it lacks falls back to localization.json; an unknown key stays.
        Assert.Equal("No s'ha trobat cap dada amb les dades indicades.", "ERROR.API.NotFound.Description".GetLocalizedString());
        Assert.Equal("Paga fàcilment", "Onboarding.Page1.Title".GetLocalizedString());
        Assert.Equal("No.Such.Key", "No.Such.Key".GetLocalizedString());
    }

    [Theory]
    [InlineData("inMaintenance", "true", "GoToInMaintenance", null)]
    [InlineData("androidMinVersionName", "\"1.1.0\"", "GoToNewVersion", true)]
    [InlineData("androidRecommendedVersionName", "\"1.1.0\"", "GoToNewVersion", false)]
    public void Splash_routes_by_the_config_to_maintenance_or_a_mandatory_or_recommended_update(string key, string value, string route, bool? mandatory)
    {
        // The real config is fetched and one key of its content replaced, so only that setting
        // differs from what the back end gives.
        var config = JsonNode.Parse(new HttpClient().GetStringAsync(DataConstants.Endpoint + DataConstants.ConfigUrl).Result);
        config["content"][key] = JsonNode.Parse(value);
        object[] args;
        Recorder navigator;
        // The local server and the endpoint override live only while the Splash reads the config
        // and routes.
        using (Serve(config.ToJsonString()))
        {
            (_, _, navigator) = Start(true, route);
            args = navigator.WaitFor(route);
        }
        // For the update cases the first argument is the mandatory flag; for maintenance it is a
        // retry Action, so "as bool?" yields null.
        Assert.Equal(mandatory, args[0] as bool?);
        Assert.False(navigator.Called("GoPrivacyPolicy"));
        if (mandatory == null)
        {
            ((Action)args[0])(); // maintenance over: the retry reads the config again and goes on
            navigator.WaitFor("GoPrivacyPolicy");
        }
    }

    [Fact]
    public void Splash_without_connection_shows_the_no_connection_dialog_and_its_retry_goes_on()
    {
        var endpoint = DataConstants.Endpoint;
        // Nothing is expected to listen on loopback port 1, so the Splash's requests fail.
        DataConstants.Endpoint = "http://127.0.0.1:1";
        object[] dialog;
        Recorder navigator;
        try
        {
            Locator.Current.GetService<ISettingsService>().AddOrUpdateValue("FirstTime", false);
            (var splash, var view, navigator) = Screens.Open<SplashPresenter, SplashUI, ISplashNavigator>();
            splash.OnCreate();
            dialog = view.WaitFor("ShowNoConnectionDialog");
        }
        finally
        {
            // Restored before the retry runs, so the retry reaches the real back end and goes on
            // to GoLogin.
            DataConstants.Endpoint = endpoint;
        }
        // The first argument is false here, and the second argument is the retry action invoked
        // below.
        Assert.False((bool)dialog[0]);
        Assert.False(navigator.Called("GoLogin"));
        ((Action)dialog[1])();
        navigator.WaitFor("GoLogin");
    }

    /// <summary>Points the app at a local server answering every call with this body, until disposed.</summary>
    private static IDisposable Serve(string body)
    {
        // Binding to port 0 lets the system pick a free port, which is read and then released for
        // HttpListener to take.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)free.LocalEndpoint).Port}";
        free.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add(url + "/");
        listener.Start();
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                // Every request, whatever its path or method, gets the same body.
                await context.Response.OutputStream.WriteAsync(System.Text.Encoding.UTF8.GetBytes(body));
                context.Response.Close();
            }
        });
        var endpoint = DataConstants.Endpoint;
        DataConstants.Endpoint = url;
        // Disposing puts the previous endpoint back and stops the listener.
        return new Restore(() => { DataConstants.Endpoint = endpoint; listener.Stop(); });
    }

    private sealed class Restore(Action action) : IDisposable
    {
        public void Dispose() => action();
    }
}
