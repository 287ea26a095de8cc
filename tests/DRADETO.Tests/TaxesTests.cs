/*
 * Covers the taxes screens for signed-in and anonymous taxpayers. The list switches between an
 * info mode listing tax types and a filed mode listing the taxpayer's filings. Choosing a filing
 * goes to the header list, which leads to a detail whose document is downloaded as a PDF. The
 * chatbot test checks which links inside its web view are routed to app screens once the config
 * has loaded, and which ones go to the browser. Actions come first and assertions after, each read
 * from the recorded view and navigator calls.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.TaxesFiledDetail;
using DRADETO.Presentation.UI.Features.TaxesFiledHeaderList;
using DRADETO.Presentation.UI.Features.TaxesList;
using DRADETO.Presentation.UI.Features.WebXatbot;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class TaxesTests
{
    [Fact]
    public void Taxes_list_shows_info_mode_then_the_taxpayers_filed_taxes_and_opens_one_of_them()
    {
        Started.App();
        Screens.SignIn("00000000T");
        var (taxes, view, navigator) = Screens.Open<TaxesListPresenter, TaxesListUI, ITaxesListNavigator>();
        taxes.OnCreate();
        // Read before any mode click, so this is the info mode's tax list.
        var info = ((IEnumerable<TaxInfo>)view.WaitFor(nameof(TaxesListUI.SetTaxes))[0]).ToList();
        taxes.InfoModeClicked();
        // Switching to info mode and then to filed mode records SetInfoMode true and then false,
        // as checked below.
        taxes.PresentationModeClicked();
        var filed = (List<TaxFiled>)view.WaitFor(nameof(TaxesListUI.SetPresentations))[0];
        // Selecting the 650 filing sends a list holding only that filing's year and code to
        // GoToTaxFiledHeaderList.
        taxes.ProccessSelectedPresentation(filed.Single(f => f.Code == "650"));
        taxes.TaxInfoChatbotClicked();

        Assert.Equal(new[] { TaxType.CO2, TaxType.Type620 }, info.Select(t => t.Type));
        // Marta's filings of the last five years, one entry a tax, named from the tax codes.
        Assert.Equal(new[] { "600", "CO2", "650", "620" }, filed.Select(f => f.Code));
        Assert.Equal("Impost sobre successions i donacions", filed[2].Description);
        Assert.Equal(new object[] { true, false }, view.Calls.Where(c => c.Name == nameof(TaxesListUI.SetInfoMode)).Select(c => c.Args[0]));
        var chosen = (List<TaxFiled>)navigator.WaitFor(nameof(ITaxesListNavigator.GoToTaxFiledHeaderList))[0];
        Assert.Equal(new[] { ("2025", "650") }, chosen.Select(f => (f.Year, f.Code)));
        // Either language's CO2 chatbot URL is accepted, since this test doesn't select a
        // language.
        Assert.Contains(navigator.WaitFor(nameof(ITaxesListNavigator.NavigateToChatbot))[0], new[] { DomainConstants.XatbotCO2UrlCA, DomainConstants.XatbotCO2UrlES });
    }

    [Fact]
    public void Taxes_filed_mode_asks_an_anonymous_user_to_sign_in()
    {
        Started.App();
        // Set directly on the session so that filed mode meets an anonymous user.
        Locator.Current.GetService<AppSession>().LoginType = LoginType.Anonymous;
        var (taxes, view, _) = Screens.Open<TaxesListPresenter, TaxesListUI, ITaxesListNavigator>();
        taxes.PresentationModeClicked();

        Assert.Equal("Taxes.NoIdentificationDialog.Title", view.WaitFor(nameof(TaxesListUI.ShowNotLoggedDialog))[0]);
        Assert.False(view.Called(nameof(TaxesListUI.SetPresentations)));
    }

    [Fact]
    public void Chatbot_opens_its_url_and_routes_the_links_the_config_names()
    {
        Started.App();
        var (xatbot, view, navigator) = Screens.Open<WebXatbotPresenter, WebXatbotUI, IWebXatbotNavigator>();
        xatbot.SetUrl(DomainConstants.XatbotCO2UrlCA);
        xatbot.OnCreate();
        Assert.Equal(DomainConstants.XatbotCO2UrlCA, view.WaitFor(nameof(WebXatbotUI.OpenUrl))[0]);
        // The config is read in the background: a link it names goes to its screen once loaded.
        var until = DateTime.UtcNow.AddSeconds(10);
        while (!navigator.Called(nameof(IWebXatbotNavigator.ShowTaxes)) && DateTime.UtcNow < until)
        {
            xatbot.NavigateTo("https://tax-agency.example/ca/tributs");
            Thread.Sleep(50);
        }
        // Drops earlier records so the ShowExitDialog wait below can only match the links that
        // follow.
        view.Calls.Clear();
        xatbot.NavigateTo("https://tax-agency.example/ca/cita-previa");
        xatbot.NavigateTo("https://elsewhere.example/page");
        ((Action)view.WaitFor(nameof(WebXatbotUI.ShowExitDialog))[4])();

        navigator.WaitFor(nameof(IWebXatbotNavigator.ShowTaxes));
        navigator.WaitFor(nameof(IWebXatbotNavigator.OpenMakeAppointment));
        Assert.Equal("https://elsewhere.example/page", navigator.WaitFor(nameof(IWebXatbotNavigator.OpenBrowser))[0]);
    }

    [Fact]
    public void Taxes_filed_lists_a_years_filings_shows_one_and_opens_its_document()
    {
        Started.App();
        Screens.SignIn("00000000T");
        var (headers, headersView, headersNavigator) = Screens.Open<TaxesFiledHeaderListPresenter, TaxesFiledHeaderListUI, ITaxesFiledHeaderListNavigator>();
        headers.OnCreate();
        // Two filings of different years are given, yet Assert.Single expects exactly one header
        // back; its values are checked below.
        headers.SetOriginalTaxList(new List<TaxFiled> { new() { Year = "2025", Code = "620", Description = "TPO" }, new() { Year = "2026", Code = "600", Description = "TPO" } });
        var list = (List<TaxFiledHeader>)headersView.WaitFor(nameof(TaxesFiledHeaderListUI.SetTaxFiledHeaders))[0];
        var header = Assert.Single(list);
        headers.ProccessSelectedTaxFiledHeader(header, "TPO");
        // The navigator receives a filing code string, which is handed straight to the detail
        // presenter.
        var code = (string)headersNavigator.WaitFor(nameof(ITaxesFiledHeaderListNavigator.GoToTaxFiledDetail))[0];

        var (detail, detailView, detailNavigator) = Screens.Open<TaxesFiledDetailPresenter, TaxesFiledDetailUI, ITaxesFiledDetailNavigator>();
        detail.OnCreate();
        detail.SetTaxFiled(code);
        var filing = (TaxFiledDetail)detailView.WaitFor(nameof(TaxesFiledDetailUI.SetTaxFiledDetail))[0];
        // The last document's PadocManagerId is downloaded, and OpenReceipt then receives the PDF
        // as base64 for PdfText.
        detail.DownloadDetailDocument(filing.Documents.Last().PadocManagerId);
        var pdf = Screens.PdfText(detailNavigator.WaitFor(nameof(ITaxesFiledDetailNavigator.OpenReceipt))[0]);

        // The newest year first; office, period and state named from the reference data.
        Assert.Equal(("6000200012345", 8250.0, "AL-2026-600-0001"), (header.ProofNumber, header.Total, code));
        Assert.Equal(("Oficina de Barcelona", "Anual", "Ingressada"), (filing.OfficeDefinition, filing.PeriodDefinition, filing.SelfAssesmentStatusCodeDefinition));
        Assert.Contains("Autoliquidaci\u00f3 model 600", pdf);
        Assert.Contains("Total a ingressar: 8250.00 EUR", pdf);
    }
}
