// Stand-in for Microsoft.Maui.Essentials' application model (MainThread, Launcher, Map) off a phone.
// The served package only throws off a device; this one runs the action on the calling thread and
// records what the app asked to open, so a run or a test can read it back.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.ApplicationModel
{
    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action) => action();

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            action();
            return Task.CompletedTask;
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask) => funcTask();
    }

    public static class Launcher
    {
        public static readonly List<Uri> Opened = new List<Uri>();

        public static Task<bool> OpenAsync(Uri uri)
        {
            Opened.Add(uri);
            Console.WriteLine($"[launcher] open {uri}");
            return Task.FromResult(true);
        }
    }

    public static class Map
    {
        public static readonly List<Location> Opened = new List<Location>();

        public static Task OpenAsync(Location location)
        {
            Opened.Add(location);
            Console.WriteLine($"[map] open {location.Latitude}, {location.Longitude}");
            return Task.CompletedTask;
        }
    }

    public class FeatureNotSupportedException : NotSupportedException { }

    public class FeatureNotEnabledException : InvalidOperationException { }

    public class PermissionException : UnauthorizedAccessException { }
}

namespace Microsoft.Maui.ApplicationModel.Communication
{
    public static class PhoneDialer
    {
        public static readonly List<string> Dialled = new List<string>();

        public static void Open(string number)
        {
            Dialled.Add(number);
            Console.WriteLine($"[dialer] {number}");
        }
    }
}
