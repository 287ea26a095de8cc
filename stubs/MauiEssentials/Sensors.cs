// Stand-in for Microsoft.Maui.Essentials' sensors (Location, Geolocation, Geocoding) off a phone.
// Geolocation gives the position that the DRADETO_LOCATION setting fixes ("latitude,longitude"),
// or none where it is unset; Geocoding looks place names up in a small table.
using System.Globalization;

namespace Microsoft.Maui.Devices.Sensors
{
    /// <summary>
    /// Location keeps plain settable values. Geolocation and Geocoding hand back results that are
    /// already complete, with no device behind them.
    /// </summary>
    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double? Altitude { get; set; }
    }

    public enum GeolocationAccuracy { Default, Lowest, Low, Medium, High, Best }

    public class GeolocationRequest
    {
        /// <summary>
        /// This stub drops the accuracy and the timeout, and GetLocationAsync never reads the
        /// request. The MAUI GeolocationRequest keeps them as DesiredAccuracy and Timeout.
        /// </summary>
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout)
        {
        }
    }

    public static class Geolocation
    {
        public static Task<Location> GetLocationAsync(GeolocationRequest request)
        {
            var setting = Environment.GetEnvironmentVariable("DRADETO_LOCATION");
            var parts = setting?.Split(',');
            if (parts?.Length != 2)
                return Task.FromResult<Location>(null);
            return Task.FromResult(new Location(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture)));
        }
    }

    public static class Geocoding
    {
        private static readonly Dictionary<string, Location> Places = new Dictionary<string, Location>(StringComparer.OrdinalIgnoreCase)
        {
            ["Barcelona"] = new Location(41.3874, 2.1686),
            ["Girona"] = new Location(41.9794, 2.8214),
            ["Lleida"] = new Location(41.6176, 0.6200),
            ["Tarragona"] = new Location(41.1189, 1.2445),
            ["Sabadell"] = new Location(41.5433, 2.1094),
            ["Manresa"] = new Location(41.7251, 1.8266),
        };

        public static Task<IEnumerable<Location>> GetLocationsAsync(string address)
        {
            var name = address.Split(',')[0].Trim();
            IEnumerable<Location> found = Places.TryGetValue(name, out var location) ? new[] { location } : Array.Empty<Location>();
            return Task.FromResult(found);
        }
    }
}
