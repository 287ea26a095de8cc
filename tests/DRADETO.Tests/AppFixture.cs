using System.Diagnostics;
using System.Net.Sockets;
using Domain.Services;
using DRADETO.Data;
using DRADETO.Domain;
using DRADETO.Domain.Services;
using DRADETO.Presentation;
using ServiceLocator;

namespace DRADETO.Tests;

/// <summary>
/// Joins the app as 003's DRADETOApplication does (Data, Domain and Presentation configuration) against
/// the stub back end, which it starts when nothing listens on its port. Only what the phone gives is a double.
/// </summary>
public class AppFixture : IDisposable
{
    /// <summary>
    /// Null when the back end was already listening, so Dispose then does nothing.
    /// </summary>
    private readonly Process server;

    public AppFixture()
    {
        if (!Listening())
        {
            var root = AppContext.BaseDirectory;
            // Walks up from the test binary folder until it reaches the folder holding
            // DRADETO.sln, which is the root the stub paths are built from.
            while (!File.Exists(Path.Combine(root, "DRADETO.sln")))
                root = Path.GetDirectoryName(root);
            var dir = Path.Combine(root, "stubs", "TaxAgencyApi");
            // Runs the stub's Debug build output, so the stub must already be built; the --urls
            // argument binds it to the same address and port that Listening probes.
            server = Process.Start(new ProcessStartInfo("dotnet", $"{Path.Combine(dir, "bin", "Debug", "net10.0", "TaxAgencyApi.dll")} --urls http://127.0.0.1:5080")
            {
                WorkingDirectory = dir,
                RedirectStandardOutput = true,
            });
            // Output is redirected and read with an empty handler so the child's stdout pipe keeps
            // draining and a full buffer cannot stall the server.
            server.OutputDataReceived += (_, _) => { };
            server.BeginOutputReadLine();
            // Polls every 100 ms for up to 30 seconds, then carries on whether or not the port has
            // opened.
            var until = DateTime.UtcNow.AddSeconds(30);
            while (!Listening() && DateTime.UtcNow < until)
                Thread.Sleep(100);
        }

        // Each double is lazy, so it is built on the first resolution rather than here.
        Locator.CurrentMutable.RegisterLazySingleton<ISettingsService>(() => new Settings());
        Locator.CurrentMutable.RegisterLazySingleton<IDeviceSettingsService>(() => new DeviceSettings());
        Locator.CurrentMutable.RegisterLazySingleton<IVersionService>(() => new Version());
        Locator.CurrentMutable.RegisterLazySingleton(() => Recorder.For<IAnalyticsService>());
        Locator.CurrentMutable.RegisterLazySingleton(() => Recorder.For<ICrashlyticsService>());
        Locator.CurrentMutable.RegisterLazySingleton<IRecaptchaService>(() => new Recaptcha());
        DataConfiguration.Init();
        DomainConfiguration.Init();
        PresenterConfiguration.Init();
    }

    /// <summary>
    /// The TcpClient constructor connects synchronously: a completed connection means something
    /// accepts on the port, and a refused one raises SocketException. The client is disposed at
    /// once.
    /// </summary>
    private static bool Listening()
    {
        try
        {
            using var client = new TcpClient("127.0.0.1", 5080);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        server?.Kill(true);
    }

    private class Settings : ISettingsService
    {
        private readonly Dictionary<string, object> values = new();

        /// <summary>
        /// The stored object is cast to T, so reading a key with a type other than the one it was
        /// stored under throws InvalidCastException.
        /// </summary>
        public T GetValueOrDefault<T>(string key, T defaultValue) => values.TryGetValue(key, out var value) ? (T)value : defaultValue;

        public bool AddOrUpdateValue<T>(string key, T value)
        {
            values[key] = value;
            return true;
        }
    }

    private class DeviceSettings : IDeviceSettingsService
    {
        /// <summary>
        /// A fresh temp file name from a 32-hex-digit GUID, so each instance points at its own
        /// database file.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), $"dradeto-{Guid.NewGuid():N}.db");

        public void PushNotificationsEnable(Action<bool> handle) => handle(true);

        public void OpenAppSettings() { }

        public string GetDeviceLanguage() => "ca";

        public string GetDbPath() => path;
    }

    private class Recaptcha : IRecaptchaService
    {
        /// <summary>
        /// Both callbacks answer synchronously, before the call returns.
        /// </summary>
        public void GetClient(Action<bool, string> getClientCallback) => getClientCallback(false, null);

        public void GetToken(Action<bool, string, string> getTokenCallback) => getTokenCallback(false, null, "test-token");

        public bool HasClient() => true;
    }

    private class Version : IVersionService
    {
        public int GetVersion() => 100;

        public string GetVersionName() => "1.0.0";

        public VersionType GetVersionType() => VersionType.Android;
    }
}

/// <summary>
/// Under xUnit, every class marked [Collection("app")] shares one AppFixture instance, and the
/// tests in that collection do not run in parallel.
/// </summary>
[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<AppFixture> { }
