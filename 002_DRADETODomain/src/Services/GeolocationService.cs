/*
 * Reads the device position once at medium accuracy and returns it, or null if it is unavailable
 * for any reason.
 */
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Maps;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.Services
{
    public class GeolocationService : IGeolocationService
    {
        CancellationTokenSource cts;

        public GeolocationService() { }
        
        public async Task<Location?> GetCurrentLocation()
        {
            try
            {
                Location location = null;

                // The request runs on the main thread. The result leaves the lambda through the
                // captured local variable, which is read only after the await completes.
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    // Waits up to ten seconds for a fix.
                    location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium, TimeSpan.FromSeconds(10)));
                });

                if (location != null)
                {
                    Console.WriteLine($"Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
                    return location;
                }
            }
            catch (FeatureNotSupportedException ex)
            {
                // Unsupported, disabled, permission and other errors are all logged and end in the
                // same null return, so callers cannot tell them apart.
                Console.WriteLine("FEATURE NOT SUPPORTED EXCEPTION: {0}", ex);
            }
            catch (FeatureNotEnabledException ex)
            {
                Console.WriteLine("FEATURE NOT ENABLED EXCEPTION: {0}", ex);
            }
            catch (PermissionException ex)
            {
                Console.WriteLine("PERMISSIONS EXCEPTION: {0}", ex);
            }
            catch (Exception ex)
            {
                Console.WriteLine("EXCEPTION: {0}", ex);
            }

            return null;
        }
    }
}
