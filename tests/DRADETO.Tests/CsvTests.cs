/*
 * Drives the CSV lookup screen against the test back end. The first test signs in, reads the one
 * document of each of two debts to learn its CSV code, and then, as a guest, types each code in
 * lower case and checks that the PDF handed to the navigator names that code and its reference.
 * The theory looks up a code that matches nothing and checks the error dialog that appears, once
 * with the usual recaptcha service and once with a stub registered in the shared locator.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.CSV;
using ServiceLocator;

namespace DRADETO.Tests;

/// <summary>
/// Tests in the same xUnit collection never run in parallel, which matters here because they change
/// shared locator registrations and the session.
/// </summary>
[Collection("app")]
public class CsvTests
{
    /// <summary>
    /// Recaptcha service whose callbacks always receive true, a message and no token, and which
    /// reports that it has no client. With it registered, the lookup ends in the CSV-specific
    /// dialog instead of the generic one.
    /// </summary>
    private class FailingRecaptcha : IRecaptchaService
    {
        public void GetClient(Action<bool, string> getClientCallback) => getClientCallback(true, "no client");

        public void GetToken(Action<bool, string, string> getTokenCallback) => getTokenCallback(true, "no token", null);

        public bool HasClient() => false;
    }

    [Fact]
    public void Job21_each_csv_code_typed_opens_its_own_document()
    {
        Screens.SignIn("12345678Z");
        var documents = Locator.Current.GetService<GetDebtDocumentsUseCase>();
        // Single throws unless the use case returns exactly one document, so each debt must have
        // just one.
        var first = documents.Execute("LX-7002001").Result.Data.Single();
        var second = documents.Execute("LX-7002002").Result.Data.Single();
        // The session becomes anonymous only after the documents have been read, so the lookups
        // below run as a guest.
        Locator.Current.GetService<AppSession>().LoginType = LoginType.Anonymous;

        foreach (var (document, reference) in new[] { (first, "045-2026-002210"), (second, "CO2-2025-120455") })
        {
            var (csv, view, nav) = Screens.Open<CSVPresenter, CSVUI, ICSVNavigator>();
            csv.OnCreate();
            // The code is sent lower-cased, yet the PDF is expected to print it as stored. The
            // lookup must therefore not depend on case.
            csv.GetCSV(document.Csv.ToLowerInvariant());
            var pdf = Screens.PdfText(nav.WaitFor("ShowCSV")[0]);
            Assert.Contains($"CSV: {document.Csv}", pdf);
            Assert.Contains($"Referència: {reference}", pdf);
            // Waiting for HideLoading keeps the next iteration from opening a new screen while
            // this lookup is still finishing.
            view.WaitFor("HideLoading");
        }
    }

    [Theory]
    [InlineData(false, "ERROR.GENERIC.ERROR.Title", "ERROR.API.NotFound.Description")]
    [InlineData(true, "CSV.ErrorTitle.Text", "CSV.ErrorDescription.Text")]
    public void Unknown_code_or_failed_recaptcha_shows_an_error_dialog(bool recaptchaFails, string title, string message)
    {
        // Registering the stub replaces the recaptcha service for every consumer of the locator,
        // so the finally block must remove it again.
        if (recaptchaFails)
            Locator.CurrentMutable.RegisterConstant<IRecaptchaService>(new FailingRecaptcha());
        try
        {
            var (csv, view, nav) = Screens.Open<CSVPresenter, CSVUI, ICSVNavigator>();
            // A code that matches no document. With the normal recaptcha service, the result is
            // the generic title with the NotFound description.
            csv.GetCSV("CSV0000000000000000");
            var dialog = view.WaitFor("ShowDialog");
            Assert.Equal((title, message), (dialog[0], dialog[1]));
            Assert.False(nav.Called("ShowCSV"));
        }
        finally
        {
            if (recaptchaFails)
                Locator.CurrentMutable.UnregisterCurrent<IRecaptchaService>();
        }
    }
}
