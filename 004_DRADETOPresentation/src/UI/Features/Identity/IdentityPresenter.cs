/*
 * Runs the login web view. SetParentPresenter must be called first: it sets the receiver to notify
 * and the simulate flag that picks which URL OnCreate opens. When the page returns login JSON,
 * SetLoginInfo stores the user and token in the shared AppSession. In normal mode it then closes
 * and calls UserLogged on the receiver. In simulate mode it shows the simulate view, and
 * SimulateAsync finishes the login as a simulated user. Certificate requests go to a newly
 * registered DigitalCertificatesPresenter.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.DigitalCertificates;
using DRADETO.Domain.Model.Identity;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.DigitalCertificates;
using Newtonsoft.Json;
using Presentation.UI.Base;
using System;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.Identity;

public class IdentityPresenter : BasePresenter<IdentityUI, IIdentityNavigator>
{
    private string simulateUrl = DomainConstants.IdentitySimulateUrl;
    
    private string url = DomainConstants.IdentityUrl;

    private bool simulate;

    private readonly SimulateLoginUseCase simulateLoginUseCase;

    /// <summary>
    /// Set by SetParentPresenter. It receives UserLogged once the session has been filled.
    /// </summary>
    private IIDentityReceiver loginPresenter;
    private readonly ICrashlyticsService crashlyticsService;

    public IdentityPresenter()
    {
        this.crashlyticsService = ServiceLocator.Locator.Current.GetService<ICrashlyticsService>();
        this.simulateLoginUseCase = ServiceLocator.Locator.Current.GetService<SimulateLoginUseCase>();
    }

    public override void OnCreate()
    {
        base.OnCreate();
        if (this.simulate)
        {
            this.View.OpenUrl(this.simulateUrl);
        }
        else
        {
            this.View.OpenUrl(this.url);
        }
    }

    public void SetParentPresenter(IIDentityReceiver loginPresenter,  bool simulate)
    {
        this.loginPresenter = loginPresenter;
        this.simulate = simulate;
    }

    public void CloseClicked()
    {
        this.navigator.Close();
    }

    /// <summary>
    /// The return value tells the view whether to let the page load. A URL containing http: is
    /// reopened with https: and the original load is refused. A URL ending in resetState closes the
    /// screen but still returns true.
    /// </summary>
    public bool NavigateTo(string absoluteString)
    {
        if (absoluteString.Contains("http:"))
        {
            this.View.OpenSimpleUrl(absoluteString.Replace("http:", "https:"));
            return false;
        }
        if(absoluteString.EndsWith("resetState"))
        {
            this.navigator.Close();
        }
        return true;
    }

    public void SetLoginInfo(string json)
    {
        try
        {
            var info = JsonConvert.DeserializeObject<IdentityResponse>(json);
            var session = ServiceLocator.Locator.Current.GetService<AppSession>();
            session.User = info!.content.usuario;
            // tokenJwt is split on spaces. For a value "Bearer abc", TokenType becomes "Bearer"
            // and AccesToken becomes "abc".
            session.TokenType = info.content.tokenJwt.Split(' ')[0];
            session.AccesToken = info.content.tokenJwt.Split(' ')[1];
            session.LoginType = Domain.Model.LoginType.Logged;
            if (this.simulate)
            {
                this.View.ShowSimulate();
            }
            else
            {
                session.SimulatedUser = false;
                this.navigator.Close();
                this.loginPresenter!.UserLogged();
            }
        }
        catch (Exception ex)
        {
            // Any failure while parsing the JSON or reading its fields ends in the error dialog,
            // and that dialog closes the screen when dismissed.
            this.WebviewError();
        }
    }

    public void SimulateClicked(string nif)
    {
        _ = this.SimulateAsync(nif);
    }

    public async Task SimulateAsync(string nif)
    {
        // The NIF is converted to upper case before it is sent.
        var response = await this.simulateLoginUseCase.Execute(nif.ToUpper(), SimulateType.IdCat);

        if (response.ErrorCode <= 0)
        {
            var session = ServiceLocator.Locator.Current.GetService<AppSession>();
            session.User = response.Data!.usuario;
            session.TokenType = response.Data!.tokenJwt.Split(' ')[0];
            session.AccesToken = response.Data!.tokenJwt.Split(' ')[1];
            session.SimulatedUser = true;
            this.navigator.Close();
            this.loginPresenter!.UserLogged();
        }
        else
        {
            // Unlike WebviewError, this dialog's callback does nothing, so the screen stays open
            // and the user can try again.
            this.View.ShowDialog("Webview.ErrorDialog.Title.Text", "Webview.ErrorDialog.Description.Text", "Webview.ErrorDialog.Continue.Text", () => { });
        }
    }

    public void WebviewError()
    {
        string title = "Webview.ErrorDialog.Title.Text";
        string content = "Webview.ErrorDialog.Description.Text";
        string continueButton = "Webview.ErrorDialog.Continue.Text";
        this.View.ShowDialog(title, content, continueButton, () => { this.navigator.Close(); });
    }

    public void OnErrorOccurred(string error)
    {
        this.crashlyticsService.RecordError(error);
    }

    public void OnCertRequest(TaskCompletionSource<AuthObject> tcsCertInfo, string key)
    {
        // Registers a factory so that the certificates screen is built with this
        // TaskCompletionSource and key. Registration happens before navigation so the screen can
        // pick them up.
        ServiceLocator.Locator.CurrentMutable
            .Register<DigitalCertificatesPresenter>(() => new DigitalCertificatesPresenter(tcsCertInfo, true, key));
        this.navigator.GoToDigitalCertificates();
    }
}
