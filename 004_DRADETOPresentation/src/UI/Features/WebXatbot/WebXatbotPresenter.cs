/*
 * Drives a web-view screen. On creation it first loads a table that maps link strings to section
 * names from the config use case, then tells the view to open the stored url. Links the view
 * reports through NavigateTo are looked up in that table. A matched section routes to a native
 * screen or a built URL through the navigator; an unmatched link goes through a confirmation
 * dialog to the external browser. File downloads are fetched, base64-encoded and handed to the
 * navigator's PDF screen, and errors are recorded through the crash-reporting service.
 */
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Config;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using DRADETO.Domain.Services;

namespace DRADETO.Presentation.UI.Features.WebXatbot;

public class WebXatbotPresenter : BasePresenter<WebXatbotUI, IWebXatbotNavigator>
{
    /// <summary>
    /// Set only by SetUrl. OnCreate opens whatever this holds once the config load finishes, so
    /// SetUrl has to be called before then; a null value is passed through to the view unchanged.
    /// </summary>
    private string? url;
    private readonly DownloaFileUseCase downloaFileUseCase;
    private readonly ICrashlyticsService crashlyticsService;
    private readonly GetConfigUseCase getConfigUseCase;

    /// <summary>
    /// Keys are full link strings matched exactly with the default string comparer. Values are
    /// section names tested by the switch in NavigateTo. The table stays empty until LoadConfigUrls
    /// succeeds.
    /// </summary>
    private Dictionary<string, string> xatbotUrls = new Dictionary<string, string>();

    public WebXatbotPresenter()
    {
        this.getConfigUseCase = ServiceLocator.DependencyResolverMixins.GetService<GetConfigUseCase>(ServiceLocator.Locator.Current);
        this.downloaFileUseCase = ServiceLocator.DependencyResolverMixins.GetService<DownloaFileUseCase>(ServiceLocator.Locator.Current);
        this.crashlyticsService = ServiceLocator.DependencyResolverMixins.GetService<ICrashlyticsService>(ServiceLocator.Locator.Current);
    }

    /// <summary>
    /// OnOpenUrl waits for LoadConfigUrls, so the table is filled before the page starts reporting
    /// links. LoadConfigUrls catches its own errors, so a failed config load still opens the page,
    /// but with an empty table, which sends every link to the exit dialog.
    /// </summary>
    public override async void OnCreate()
    {
        base.OnCreate();
        await LoadConfigUrls();
        this.View.OpenUrl(url);
    }

    public void StartLoadingUrl()
    {
        View.ShowLoading();
    }

    public void FinishLoadingUrl()
    {
        View.HideLoading();
    }

    public void SetUrl(string? url)
    {
        this.url = url;
    }

    public void CloseClicked()
    {
        Close();
    }

    /// <summary>
    /// An unknown link leaves section as "", which reaches the exit dialog. A known link whose
    /// section matches no case does nothing. For example, a key mapped to "Taxes" opens the taxes
    /// screen, while a key mapped to "Other" is ignored.
    /// </summary>
    public void NavigateTo(string absoluteString)
    {
        var section = "";
        if (xatbotUrls.ContainsKey(absoluteString))
        {
            section = xatbotUrls.GetValueOrDefault(absoluteString);
        }

        switch (section)
        {
            case "Telephone012":
                navigator.GoTelephone012();
                break;
            case "MakeAppointment":
                navigator.OpenMakeAppointment();
                break;
            case "PaymentLetter":
                navigator.ShowPaymentLetter();
                break;
            case "ElectronicNotificationsCA":
             case "ElectronicNotificationsES":
                    // AppSession is resolved at click time, so the login state checked is the
                    // current one, not the state when the presenter was built.
                    var appSession = ServiceLocator.DependencyResolverMixins.GetService<AppSession>(ServiceLocator.Locator.Current);
                    if (appSession.LoginType == LoginType.Logged)
                    {
                        navigator.GoToMyData();
                    }
                    else
                    {
                        navigator.GoToLogin();
                    }
                    break;
            case "Taxes":
                navigator.ShowTaxes();
                break;
            case "DRADETOCallYou":
                // The format string is filled with the selected language's URL code before
                // navigating.
                navigator.NagivageTo(string.Format(DomainConstants.HelpCallUrl, LocalizationExtension.GetUrlSelectedLang()));
                break;
            case "EnquiryForm":
                navigator.NagivageTo(string.Format(DomainConstants.HelpConsultFormUrl, LocalizationExtension.GetUrlSelectedLang()));
                break;
            case "TechnologicalIncidents":
                // A selected language other than CA or ES matches neither case, and the link is
                // ignored.
                switch (LocalizationExtension.GetSelectedLang())
                {
                    case Language.LanguageCA:
                        navigator.NagivageTo(DomainConstants.HelpIncidenceUrlCA);
                        break;
                    case Language.LanguageES:
                        navigator.NagivageTo(DomainConstants.HelpIncidenceUrlES);
                        break;
                }
                break;
            case "":
                ShowExitDialog(absoluteString);
                break;
        }
    }
    
    public void ShowExitDialog(string url)
    {
        var title = "Webview.Dialog.Title.Text";
        var description = "Webview.Dialog.Description.Text";
        var continueButton = "Webview.Dialog.Continue.Text";
        var cancelButton = "Webview.Dialog.Cancel.Text";
        // The four strings go to the view as given. The callback opens the original link in the
        // browser, using the url captured when the dialog was built.
        View.ShowExitDialog(title, description, continueButton, cancelButton, () =>
        {
            navigator.OpenBrowser(url);
        }, DomainConstants.DialogType.Warning);
    }
    
    private async Task LoadConfigUrls()
    {
        try
        {
            TaskGenericResponse<ConfigInfo> configInfoGeneric = await getConfigUseCase.Execute();
            // Only error code 0 fills the table; any other code leaves it as it was.
            if (configInfoGeneric.ErrorCode == 0)
            {
                foreach (var urlConfig in configInfoGeneric.Data!.UrlsConfig)
                {
                    // Assigning through the indexer rather than calling Add means a repeated Url
                    // replaces the earlier entry instead of throwing; the last one wins.
                    xatbotUrls[urlConfig.Url!] = urlConfig.Path!;
                }
            }
        }
        catch (Exception ex)
        {
            crashlyticsService.RecordError(ex.ToString());
        }
    }

    /// <summary>
    /// The view has already produced the base64 content here, so no download or loading indicator
    /// is involved.
    /// </summary>
    public void BlobFileDownloaded(string base64String)
    {
        navigator.ShowPDF(base64String);
    }
    
    public void DownloadFile(string url)
    {
        // The task is not awaited and the ConfigureAwait result is discarded, so the caller
        // returns at once and does not observe the download's outcome.
        DownloadFileAsync(url).ConfigureAwait(false);
    }
    

    public void WebviewError()
    {
        // The continue callback and the second callback both close the screen, so every way out of
        // this dialog leaves it.
        View.ShowDialog("Webview.ErrorDialog.Title.Text", "Webview.ErrorDialog.Description.Text",
            "Webview.ErrorDialog.Continue.Text", () =>
            {
                navigator.Close();
            }, DomainConstants.DialogType.Info, () =>
            {
                navigator.Close();
            });
    }

    public void OnErrorOccurred(string error)
    {
        crashlyticsService.RecordError(error);
    }

    public void Close()
    {
        navigator.Close();
    }
    
    private async Task DownloadFileAsync(string url)
    {
        View.ShowLoading();
        var blobGeneric = await downloaFileUseCase.Execute(url);
        // The loading indicator is hidden before the result is checked, so it also goes away when
        // the download reports an error.
        View.HideLoading();
        // Zero or a negative error code counts as success here. A positive code skips the PDF step
        // without any message.
        if (blobGeneric.ErrorCode <= 0)
        {
            var base64String = Convert.ToBase64String(blobGeneric.Data!.Data);
            navigator.ShowPDF(base64String);
        }
    }
}
