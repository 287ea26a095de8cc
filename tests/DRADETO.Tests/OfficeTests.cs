/*
 * Exercises the office finder and office detail presenters. The constructor registers geolocation
 * and makes the session anonymous. OpenFinder builds a finder, optionally narrowed to a procedure,
 * and returns the list from its first SetOfficeData call, while Camera waits until the view has
 * seen enough camera moves. The device position is set through the DRADETO_LOCATION environment
 * variable before each GetLocation call.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Maps;
using DRADETO.Domain.Services;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.OfficeDetail;
using DRADETO.Presentation.UI.Features.OfficeFinder;
using Microsoft.Maui.ApplicationModel;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class OfficeTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with the service registered,
    /// the app started and an anonymous session.
    /// </summary>
    public OfficeTests()
    {
        // As 003's DRADETOApplication registers it; the position comes from the DRADETO_LOCATION setting.
        Locator.CurrentMutable.Register<IGeolocationService>(() => new GeolocationService());
        Started.App();
        Locator.Current.GetService<AppSession>().LoginType = LoginType.Anonymous;
    }

    /// <summary>
    /// A null procedure gives the unfiltered list; the offices returned are the first argument of
    /// the first SetOfficeData call recorded after OnCreate.
    /// </summary>
    private static (OfficeFinderPresenter Finder, Recorder View, Recorder Nav, List<OfficeData> Offices) OpenFinder(string procedure = null)
    {
        var (finder, view, nav) = Screens.Open<OfficeFinderPresenter, OfficeFinderUI, IOfficeFinderNavigator>();
        finder.SetProcedureType(procedure);
        finder.OnCreate();
        return (finder, view, nav, (List<OfficeData>)view.WaitFor("SetOfficeData")[0]);
    }

    /// <summary>
    /// The check ignores the arguments and only counts calls, so it merely gates the wait. With nth
    /// 2 it waits for two camera moves but still returns the first call's arguments, since every
    /// call passes once the count is reached.
    /// </summary>
    private static object[] Camera(Recorder view, int nth) =>
        view.WaitFor("UpdateCameraPosition", _ => view.Calls.Count(c => c.Name == "UpdateCameraPosition") >= nth);

    [Fact]
    public async Task Find_an_office_nearby_by_place_and_by_procedure_then_open_its_detail()
    {
        var (finder, view, nav, all) = OpenFinder();
        Assert.Equal(new[] { "OF-BCN", "OF-GIR", "OF-LLE", "OF-TGN", "OF-SBD", "OF-REU" }, all.Select(o => o.OfficeId));

        Environment.SetEnvironmentVariable("DRADETO_LOCATION", "41.4036,2.1744");
        finder.GetLocation();
        Assert.Equal(new object[] { 41.4036, 2.1744, 10 }, Camera(view, 1));
        await finder.UpdateMapAsync("Tarragona ");
        Assert.Equal(new object[] { 41.1189, 1.2445, 10 }, view.Calls.Where(c => c.Name == "UpdateCameraPosition").Last().Args);

        finder.FilterOffices("GIRONA");
        // The predicate skips the earlier full-list SetOfficeData call and waits for the filtered
        // one with a single office; the upper-case text still matches it.
        var girona = ((List<OfficeData>)view.WaitFor("SetOfficeData", a => ((List<OfficeData>)a[0]).Count == 1)[0]).Single();
        Assert.Equal(("Oficina de Girona", "Carrer de la Gran Via de Jaume I 41", 41.9794), (girona.Name, girona.Address, girona.Latitude));
        Assert.Equal(new[] { "OF-BCN", "OF-TGN", "OF-REU" }, OpenFinder("CO2").Offices.Select(o => o.OfficeId));

        finder.OptionSelected(girona);
        Assert.Same(girona, nav.WaitFor("GoDetail")[0]);
        var (detail, detailView, detailNav) = Screens.Open<OfficeDetailPresenter, OfficeDetailUI, IOfficeDetailNavigator>();
        detail.SetOfficeData(girona);
        detail.OnCreate();
        detail.ArriveClicked(girona.Latitude.Value, girona.Longitude.Value);
        Assert.Contains(Map.Opened, l => l.Latitude == 41.9794 && l.Longitude == 2.8214);
        detail.NewDateClicked();
        var ask = detailView.WaitFor("ShowDialog");
        Assert.Equal("Appointment.NoIdentificationDialog.Title", ask[0]);
        ((Action)ask[5])();
        detailNav.WaitFor("GoNewDate");
    }

    [Fact]
    public async Task A_place_or_position_with_no_office_in_reach_shows_no_results()
    {
        var (finder, view, _, _) = OpenFinder();
        await finder.UpdateMapAsync("Atlantis");
        Assert.Equal(new object[] { null, null, 15 }, Camera(view, 1));
        Environment.SetEnvironmentVariable("DRADETO_LOCATION", "40.4168,-3.7038");
        finder.GetLocation();
        Assert.Equal(new object[] { null, null, 15 }, Camera(view, 2));
    }

    [Fact]
    public void An_unknown_procedure_shows_the_not_found_literal()
    {
        var (finder, view, _) = Screens.Open<OfficeFinderPresenter, OfficeFinderUI, IOfficeFinderNavigator>();
        finder.SetProcedureType("XXX");
        finder.OnCreate();
        // The check passes over any other dialog and waits for the generic error title paired with
        // the not-found description.
        view.WaitFor("ShowDialog", a => (string)a[0] == "ERROR.GENERIC.ERROR.Title" && (string)a[1] == "ERROR.API.NotFound.Description");
        Assert.False(view.Called("SetOfficeData"));
    }

    [Fact]
    public void Office_detail_sends_income_tax_offices_to_income_tax_and_a_signed_in_taxpayer_straight_to_a_new_date()
    {
        var (detail, view, nav) = Screens.Open<OfficeDetailPresenter, OfficeDetailUI, IOfficeDetailNavigator>();
        detail.SetOfficeData(new OfficeData { OfficeId = "OF-RENDA", OfficeType = "R" });
        detail.NewDateClicked();
        ((Action)view.WaitFor("ShowDialog")[3])();
        nav.WaitFor("GoToIncomeTax");

        Screens.SignIn("00000000T");
        detail.SetOfficeData(new OfficeData { OfficeId = "OF-GIR", OfficeType = "TERRITORIAL" });
        detail.NewDateClicked();
        nav.WaitFor("GoNewDate");
        // Only the first, anonymous attempt showed a dialog; once signed in, the territorial
        // office goes straight to GoNewDate.
        Assert.Single(view.Calls, c => c.Name == "ShowDialog");
    }
}
