/*
 * Drives the "more options" menu screen. Each time the screen resumes, it rebuilds the menu from a
 * use case, fills the header from the shared session, renews its language-change subscription and
 * reloads the local config. A selected option is sent to the navigator or opened as a URL chosen
 * by the current language. The header button either logs out or starts the identity flow. That
 * flow calls back into this presenter as an identity receiver, and on success it marks the session
 * as logged and asks the main presenter to return to the MORE state.
 */
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Config;
using DRADETO.Domain.Model.Main;
using DRADETO.Domain.Model.MoreOptions;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;

using DRADETO.Presentation.UI.Features.DigitalCertificates;
using DRADETO.Presentation.UI.Features.Identity;
using DRADETO.Presentation.UI.Features.Main;
using Messenger;
using Microsoft.Maui.ApplicationModel;
using ServiceLocator;

namespace DRADETO.Presentation.UI.Features.MoreOptions;

public class MoreOptionsPresenter : BasePresenter<MoreOptionsUI, IMoreOptionsNavigator>, IIDentityReceiver
{
  /// <summary>
  /// Shared session state. It is read for the login type and user name, and is reset field by field
  /// on logout.
  /// </summary>
  private readonly AppSession appSession;
  private readonly GetUserUseCase getUserUseCase;
  private readonly GetMenuOptionsUseCase getMenuOptionsUseCase;
  private readonly IMessenger messenger;
  /// <summary>
  /// Kept so that each resume can drop the previous subscription before adding a new one. Without
  /// this, language changes would fire one handler per resume. OnDestroy releases it.
  /// </summary>
  private MessengerSubscriptionToken changeLanguageToken;
  private readonly IVersionService versionService;
  private readonly GetLocalConfigUseCase getLocalConfigUseCase;
  private readonly LogoutUseCase logoutUseCase;
  /// <summary>
  /// Null until GetLocalConfigFromBBDD succeeds, and reset to null when a load reports an error.
  /// Both accessibility actions return early while it is null.
  /// </summary>
  private LocalConfig localConfig;

  /// <summary>
  /// Set from outside. UserLogged uses it to move the main screen back to the MORE state after
  /// identifying.
  /// </summary>
  public MainPresenter? MainPresenter { get; set; }

  public MoreOptionsPresenter()
  {
    this.appSession = ServiceLocator.Locator.Current.GetService<AppSession>();
    this.getUserUseCase = ServiceLocator.Locator.Current.GetService<GetUserUseCase>();
    this.messenger = ServiceLocator.Locator.Current.GetService<IMessenger>();
    this.getMenuOptionsUseCase = ServiceLocator.Locator.Current.GetService<GetMenuOptionsUseCase>();
    this.versionService = ServiceLocator.Locator.Current.GetService<IVersionService>();
    this.getLocalConfigUseCase = ServiceLocator.Locator.Current.GetService<GetLocalConfigUseCase>();
    this.logoutUseCase = ServiceLocator.Locator.Current.GetService<LogoutUseCase>();
  }

  public override void OnCreate()
  {
    base.OnCreate();
  }

  /// <summary>
  /// A field initializer, so it is resolved at construction before the constructor body runs.
  /// LoadMenuOptionsData reads it on every resume.
  /// </summary>
  private IBiometricService biometricService = Locator.Current.GetService<IBiometricService>();

  public override void OnResume()
  {
    base.OnResume();

    // Rebuilt on every resume so that login and logout done elsewhere show up in the menu and
    // header.
    this.SetUpView();

    if (this.changeLanguageToken != null)
    {
      this.messenger.Unsubscribe<ChangeLanguageMessage>(this.changeLanguageToken);
    }
    // Only one language-change handler stays live per presenter, because any earlier token was
    // unsubscribed just above.
    this.changeLanguageToken = this.messenger.Subscribe<ChangeLanguageMessage>(this.ChangeLanguagedReceived);
    // Loaded after the view is set up. Until this completes, accessibility selections do nothing.
    GetLocalConfigFromBBDD();
  }

  private void ChangeLanguagedReceived(ChangeLanguageMessage msg)
  {
    // Only tells the view to refresh its texts. The menu list itself is not rebuilt here.
    this.View.LanguageChanged();
  }


  public override void OnDestroy()
  {
    this.messenger.Unsubscribe<ChangeLanguageMessage>(this.changeLanguageToken);
    base.OnDestroy();
  }

  public void OptionSelected(Options option)
  {
    // Each handled option maps to one private action. An Options value with no case here is
    // ignored.
    switch (option)
    {
      case Options.MyData:
        this.GoToMyData(); break;
      case Options.Settings:
        this.GoToSettings(); break;
      case Options.Accessibility:
        this.GoToAccessibility(); break;
      case Options.SearchCSV:
        this.GoToCSV(); break;
      case Options.Help:
        this.GoToHelp(); break;
      case Options.Tributs:
        this.GoToTaxes(); break;
      case Options.Privacy:
        this.GoToPrivacy(); break;
      case Options.MyDocuments:
        this.GoToMyDocuments(); break;
      case Options.News:
        this.GoToNews(); break;
      case Options.ViewGoodsAndAuctions:
        this.GoToViewGoodsAndAuctions(); break;
      case Options.Simulators:
        this.GoToSimulators(); break;
      case Options.VirtualAssistant:
        // Catalan picks the CA constant. Every other selected language falls back to the ES
        // constant.
        var url = Domain.Localization.LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? DomainConstants.XatbotCO2UrlCA : DomainConstants.XatbotCO2UrlES;
        this.GoToXatbot(url); break;
      case Options.Certificates:
        this.GoToCertificates(); break;
      case Options.NotaryDeclaration:
        this.GoToNotaryDeclaration(); break;
      case Options.DigitalCertificates:
        this.GoToDigitalCertificates(); break;
    }
  }
  public void HeaderActionBtnClicked()
  {
    // The button acts as a toggle: a logged session logs out, and any other login type opens
    // identity.
    if (appSession.LoginType == Domain.Model.LoginType.Logged)
    {
      this.LogOutClicked();
    }
    else
    {
      this.LoginClicked();
    }
  }

  private async void LogOutClicked()
  {
    // The session is cleared only after the logout use case finishes. SetUpView then redraws the
    // menu and header in the anonymous state.
    await this.logoutUseCase.Execute();
    this.appSession.LoginType = Domain.Model.LoginType.Anonymous;
    this.appSession.User = null;
    this.appSession.AccesToken = null;
    this.appSession.PayAmount = 0;
    this.appSession.PaymentProcedureInfo = null;
    this.appSession.PaymentStateInfo = null;
    this.appSession.TokenType = null;
    this.appSession.SimulatedUser = false;
    this.SetUpView();
  }

  private void LoginClicked()
  {
    // Passes this presenter as the receiver, so the identity flow reports back through UserLogged
    // or UserError.
    this.navigator.OpenIdentity(this);
  }

  private void SetUpView()
  {
    List<BaseCell> seccions = this.LoadMenuOptionsData();
    this.View.SetOptions(seccions);
    var isLogged = this.appSession.LoginType == Domain.Model.LoginType.Logged;
    // The header name is filled only when logged in with a user present. Otherwise an empty string
    // is shown.
    var user = isLogged && this.appSession.User != null ? this.appSession.User.Nombre : "";
    this.View.SetHeaderInfo(isLogged, user);
  }

  private void GoToHelp()
  {
    this.navigator.GoToHelp();
  }

  private void GoToSettings()
  {
    this.navigator.GoToSettings();
  }

  public void OpenAccessibilityUrlInBrowser()
  {
    // Public entry that opens the accessibility page in the system browser, returning early until
    // the config has loaded.
    if (this.localConfig == null)
    {
      return;
    }
    Launcher.OpenAsync(new Uri(this.SelecctAccessibilityUrl()));
  }

  private void OpenExitDialog()
  {
    this.View.ShowDialog();
  }

  private void GoToCSV()
  {
    this.navigator.GoToCSV();
  }

  private void GoToMyData()
  {
    // The analytics event is recorded before navigating, so it is counted even if navigation
    // fails.
    var analyticService = ServiceLocator.Locator.Current.GetService<IAnalyticsService>();
    analyticService.TrackButtonClicked("MyData");
    this.navigator.GoToMyData();
  }

  private void GoToTaxes()
  {
    this.navigator.GoToTaxes();
  }

  private void GoToPrivacy()
  {
    // Catalan gets the CA page and any other language gets the ES page, opened through the
    // navigator.
    var url = Domain.Localization.LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? "https://taxoffice.example/ca/atencio/app/app-privacitat/" : "https://taxoffice.example/es/atencio/app/app-privacitat/";
    this.navigator.OpenUrl(url);
  }
  private void GoToMyDocuments()
  {
    this.navigator.GoToMyDocuments();
  }
  private void GoToNews()
  {
    this.navigator.GoToNews();
  }

  private void GoToAccessibility()
  {
    // Same URL choice as OpenAccessibilityUrlInBrowser, but routed through the navigator instead
    // of the launcher.
    if (this.localConfig == null)
    {
      return;
    }
    var url = this.SelecctAccessibilityUrl();
    this.navigator.OpenUrl(url);
  }

  private void GoToSimulators()
  {
    this.navigator.GoToSimulators();
  }

  private void GoToNotaryDeclaration()
  {
    var analyticService = ServiceLocator.Locator.Current.GetService<IAnalyticsService>();
    analyticService.TrackButtonClicked("ConsultarDeclaracioNotarial");
    var url = Domain.Localization.LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? DomainConstants.FitxaNotarialUrlCA : DomainConstants.FitxaNotarialUrlES;
    this.navigator.OpenUrl(url);
  }

  private void GoToViewGoodsAndAuctions()
  {
    var analyticService = ServiceLocator.Locator.Current.GetService<IAnalyticsService>();
    analyticService.TrackButtonClicked("ConsultarBensSubhastes");
    var url = Domain.Localization.LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? "https://taxoffice.example/ca/gestions/executiva/subhastes/" : "https://taxoffice.example/es/gestions/executiva/subhastes/";
    this.navigator.OpenUrl(url);
  }

  private void GoToXatbot(string url)
  {
    var analyticService = ServiceLocator.Locator.Current.GetService<IAnalyticsService>();
    analyticService.TrackButtonClicked("XatbotCO2");
    this.navigator.GoToXatbot(url);
  }

  private void GoToCertificates()
  {
    this.navigator.GoToCertificates();
  }

  private void GoToDigitalCertificates()
  {
    // Registers a factory before navigating, so the page the navigator opens resolves a
    // DigitalCertificatesPresenter built with these arguments.
    Locator.CurrentMutable.Register(() => new DigitalCertificatesPresenter(null, false, "MainPresenterView.MORE.Title"));
    this.navigator.GoToDigitalCertificates();
  }

  private List<BaseCell> LoadMenuOptionsData()
  {
    var biometry = biometricService.GetBiometryTypeAvailable();

    // True for any biometry type other than NONE and NOT_ENROLLED. For example, NOT_ENROLLED gives
    // false, and the flag is passed to the menu use case.
    bool deviceResetNecessary = biometry != BiometryType.NONE
                    && biometry != BiometryType.NOT_ENROLLED;

    return this.getMenuOptionsUseCase.Execute(deviceResetNecessary);
  }

  // Versions
  public string GetCompleteVersion()

  {
    // The environment text is followed by the version name. The numeric version is added in
    // parentheses only when the environment is non-blank. For example, "ENV", "2.1" and 45 give
    // "ENV 2.1 (45)", while an empty environment gives " 2.1" with a leading space.
    var version = DomainConstants.Enviroment + " " + versionService.GetVersionName();
    if (!String.IsNullOrWhiteSpace(DomainConstants.Enviroment))
    {
      version += " (" + versionService.GetVersion().ToString() + ")";
    }
    return version;
  }

  public void UserLogged()
  {
    // Called by the identity flow on success. It marks the session as logged and then lets the
    // main presenter refresh and show the MORE state.
    this.appSession.LoginType = Domain.Model.LoginType.Logged;
    this.MainPresenter.UpdateUIAndGoToState(MainState.MORE);
  }


  /// <summary>
  /// Empty, so a failed identification leaves the session and the view unchanged.
  /// </summary>
  public void UserError()
  {

  }

  private string SelecctAccessibilityUrl()
  {
    // Picks one of four config URLs by language (Catalan or any other) and platform (Android or
    // any other type). Callers must check localConfig for null first.
    var platform = this.versionService.GetVersionType();

    if (Domain.Localization.LocalizationExtension.GetSelectedLang() == Language.LanguageCA)
    {
      if (platform == VersionType.Android)
      {
        return this.localConfig.AccessibilityUrlAndroidCa;
      }
      else
      {
        return this.localConfig.AccessibilityUrlIosCa;
      }
    }
    else
    {
      if (platform == VersionType.Android)
      {
        return this.localConfig.AccessibilityUrlAndroidEs;
      }
      else
      {
        return this.localConfig.AccessibilityUrlIosEs;
      }
    }
  }

  private void GetLocalConfigFromBBDD()
  {
    var response = this.getLocalConfigUseCase.Execute();

    // Only a positive ErrorCode counts as failure, so zero or negative codes keep response.Data.
    this.localConfig = response.ErrorCode > 0 ? null : response.Data; 
  }
}
