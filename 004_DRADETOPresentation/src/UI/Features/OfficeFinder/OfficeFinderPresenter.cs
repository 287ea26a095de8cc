/*
 * Presenter for the office finder. On creation it starts loading the maximum search distance and
 * the office list, awaiting neither, and records a screen view only in the office process. The
 * office list may be narrowed to offices offering a procedure set beforehand, and text filtering
 * and map positioning both work on that stored list. The map point comes from geocoded text or the
 * device location. The camera centres on it at zoom 10 when an office lies within the maximum
 * distance, and otherwise resets at zoom 15.
 */
namespace DRADETO.Presentation.UI.Features.OfficeFinder;

using DRADETO.Domain.Model.Base;
using DRADETO.Domain.UseCase;
using DRADETO.Domain.Services;
using Microsoft.Maui.Devices.Sensors;
using System;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using global::Presentation.UI.Base;
using DRADETO.Domain.Localization;
using DRADETO.Presentation.Navigation;
using DRADETO.Domain.Model.Maps;
using DRADETO.Presentation.UI.Features.Main;
using ServiceLocator;

public class OfficeFinderPresenter : BasePresenter<OfficeFinderUI, IOfficeFinderNavigator>
{
    const int POSTAL_CODE_LENGTH = 5;

    /// <summary>
    /// Distance in kilometres within which an office counts as near. It stays 0 until
    /// GetMaxDistance succeeds, and keeps that value on error.
    /// </summary>
    double maxDistance;

    /// <summary>
    /// Holds the full list, or the procedure subset, from the last successful load; filtering never
    /// overwrites it.
    /// </summary>
    private List<OfficeData> offices = new List<OfficeData>();

    private GetOfficesUseCase getOfficesUseCase;

    private GetOfficesByProcedureUseCase getOfficesByProcedureUseCase;

    private GetMaxDistanceOfficeUseCase getMaxDistanceOfficeUseCase;

    private readonly IGeolocationService geolocationService;

    /// <summary>
    /// Must be set through SetProcedureType before OnCreate for GetOffices to apply the procedure
    /// filter; null means no filter.
    /// </summary>
    private string procedureType;

    public MainPresenter MainPresenter { get; set; }

    public OfficeFinderPresenter()
    {
        this.getOfficesUseCase = Locator.Current.GetService<GetOfficesUseCase>();
        this.getOfficesByProcedureUseCase = Locator.Current.GetService<GetOfficesByProcedureUseCase>();
        this.getMaxDistanceOfficeUseCase = Locator.Current.GetService<GetMaxDistanceOfficeUseCase>();
        this.geolocationService = Locator.Current.GetService<IGeolocationService>();
    }

    public override void OnCreate()
    {
        base.OnCreate();
        this.GetMaxDistance().ConfigureAwait(false);

        if (this.View.GetProcess() == Process.Office)
        {
            var analyticsService = Locator.Current.GetService<IAnalyticsService>();
            analyticsService.TrackScreenView(View.GetName());
        }

        this.GetOffices().ConfigureAwait(false);  
    }

    public async Task GetMaxDistance()
    {
        this.View.ShowLoading();

        TaskGenericResponse<double> response = await this.getMaxDistanceOfficeUseCase.Execute();

        this.View.HideLoading();

        if (response.ErrorCode > 0)
        {
            this.View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text");
        }
        else
        {
            maxDistance = response.Data;
        }
    }

    public async Task GetOffices()
    {
        this.View.ShowLoading();

        TaskGenericResponse<List<OfficeData>> response = await this.getOfficesUseCase.Execute();

        this.View.HideLoading();

        if (response.ErrorCode > 0)
        {
            this.View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text");
        }
        else
        {
            offices = response.Data;

            // The procedure response gives only ids. Each id is matched to a full office record,
            // keeping the procedure order and dropping ids with no match. If that call fails,
            // offices keeps the full list but the view is not given it.
            if (procedureType != null)
            {
                TaskGenericResponse<List<OfficeByProcedure>> officesProcedureResponse = await this.getOfficesByProcedureUseCase.Execute(procedureType);

                if (officesProcedureResponse.ErrorCode > 0)
                {
                    this.View.ShowDialog(officesProcedureResponse.TitleMessage, officesProcedureResponse.Message, "Dialog.OkButton.Text");
                }
                else
                {
                    List<OfficeData> officesProcedure = new List<OfficeData>();

                    foreach (OfficeByProcedure officeProcedure in officesProcedureResponse.Data)
                    {
                        OfficeData? office = offices.FirstOrDefault(x => x.OfficeId == officeProcedure.Id);

                        if (office != null)
                        {
                            officesProcedure.Add(office);
                        }
                    }

                    offices = officesProcedure;

                    this.View.SetOfficeData(offices);
                }
            }
            else
            {
                this.View.SetOfficeData(offices);
            }
        }
    }

    /// <summary>
    /// An office matches when the text appears, ignoring case, in its name, city or address, or
    /// when its postal code equals the text exactly. The else-if chain adds each office at most
    /// once. For example, "bar" matches the city "Barcelona", while a postal code must be typed in
    /// full. Empty text keeps every office.
    /// </summary>
    public void FilterOffices(string text)
    {
        List<OfficeData> filteredList = new List<OfficeData>();
        foreach (OfficeData office in this.offices)
        {
            if (office.Name.ToLower().Contains(text.ToLower()))
            {
                filteredList.Add(office);
            }
            else if (office.City.ToLower().Contains(text.ToLower()))
            {
                filteredList.Add(office);
            }
            else if (office.PostalCode.Equals(text))
            {
                filteredList.Add(office);
            }
            else if (office.Address.ToLower().Contains(text.ToLower()))
            {
                filteredList.Add(office);
            }
        }

        this.View.SetOfficeData(filteredList);
    }

    public void OptionSelected(OfficeData office)
    {
        this.navigator.GoDetail(office);
    }

    private async Task GetLocationAsync()
    {
        Location location = await geolocationService.GetCurrentLocation();

        if (location != null)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                UpdateMapLocationAsync(location);
            });
        }
    }

    public void GetLocation()
    {
        // The lookup runs on a background task that is not awaited, and the camera update is sent
        // back to the main thread.
        Task.Run(async () => await GetLocationAsync());
    }


    public async Task UpdateMapAsync(string text)
    {
        try
        {
            // Trailing spaces are removed first. When the plain text gives no geocoding result, a
            // second lookup appends MAP_SEARCH_HELPER to it.
            string trimText = text.TrimEnd();
            Location? officeLocation = (await Geocoding.GetLocationsAsync(trimText))?.FirstOrDefault();

            if (officeLocation == null)
            {
                officeLocation = (await Geocoding.GetLocationsAsync(trimText + Domain.DomainConstants.MAP_SEARCH_HELPER))?.FirstOrDefault();
            }



            // The nearest office only decides the zoom: the camera centres on the searched point,
            // not on the office. Any failure, or a point with no office in range, resets the
            // camera to zoom 15 with no coordinates.
            if (CalculateNearestLocation(offices, officeLocation) != null)
            {
                View.UpdateCameraPosition(officeLocation.Latitude, officeLocation.Longitude, 10);

            }
            else
            {
                View.UpdateCameraPosition(null, null, 15);
            }

        }
        catch (Exception)
        {
            View.UpdateCameraPosition(null, null, 15);
        }
    }

    private void UpdateMapLocationAsync(Location initialLocation)
    {
        try
        {
            if (CalculateNearestLocation(offices, initialLocation) != null)
            {
                View.UpdateCameraPosition(initialLocation.Latitude, initialLocation.Longitude, 10);

            }
            else
            {
                View.UpdateCameraPosition(null, null, 15);
            }

        }
        catch (FeatureNotSupportedException)
        {

        }
        catch (Exception ex)
        {
            // Only exceptions whose message contains this text reset the camera. Other failures,
            // including FeatureNotSupportedException, leave it unchanged.
            if (ex.Message.Contains("kCLErrorDomain Code=8"))
            {
                View.UpdateCameraPosition(null, null, 15);
            }
        }
    }

    public IEnumerable<OfficeData> GetAllOffices()
    {
        return offices;
    }

    public void SetProcedureType(string procedureType)
    {
        this.procedureType = procedureType;
    }

    /// <summary>
    /// Returns the closest office position within maxDistance kilometres of searchLocation. It
    /// returns null when searchLocation is null, the list is empty or no office is in range.
    /// Offices lacking latitude or longitude are skipped, and on equal distances the first one
    /// found wins. For example, with maxDistance 20, offices 5, 12 and 30 km away give the 5 km
    /// one.
    /// </summary>
    public Location CalculateNearestLocation(List<OfficeData> locations, Location searchLocation)
    {
        Location closestLocation = null;

        if (searchLocation == null)
        {
            return closestLocation;
        }

        foreach (var data in locations)
        {
            if (data.Latitude.HasValue)
            {
                if (data.Longitude.HasValue)
                {
                    var location = new Location((double)data.Latitude.Value, (double)data.Longitude.Value);
                    var distance = Domain.Utils.Utils.DistanceKm(location, searchLocation);
                    if (distance <= this.maxDistance)
                    {
                        if (closestLocation == null || distance < Domain.Utils.Utils.DistanceKm(closestLocation, searchLocation))
                        {
                            closestLocation = location;
                        }
                    }
                }
            }
        }

        return closestLocation;
    }
}
