/*
 * Gets the device's current location as a MAUI Location asynchronously.
 */
using Microsoft.Maui.Devices.Sensors;

namespace DRADETO.Domain.Services
{
    public interface IGeolocationService
    {
        Task<Location> GetCurrentLocation();
    }
}
