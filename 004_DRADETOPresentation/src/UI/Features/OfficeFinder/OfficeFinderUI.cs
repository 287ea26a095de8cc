/*
 * Contract for the office finder: callers read the current coordinates and the Process from the
 * view, and push office data, a location and camera moves to it.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Maps;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.OfficeFinder;

public interface OfficeFinderUI : IBaseUI
{
    double GetCurrentLat();

    double GetCurrentLng();

    void SetOfficeData(List<OfficeData> data);

    void SetLocation(double latitude, double longitude);

    /// <summary>
    /// Either coordinate may be null, and zoom is 15 when omitted.
    /// </summary>
    void UpdateCameraPosition(double? latitude, double? longitude, int zoom = 15);

    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type);

    Process GetProcess();
    string GetName();
}

public enum Options
{
    Map,
    List
}

public enum Process
{
    Office,
    Appointment
}
