/*
 * Covers the app around its main screen. On first run, Spanish is chosen while the privacy policy
 * is shown, and onboarding and later starts stay in Spanish. The main tabs and the More menu
 * follow the signed-in taxpayer, and menu options depend on login type and biometry. Settings read
 * push permission from a device stub and spread a language change to the main screen. Help opens
 * configured links and dials phone numbers. Web pages open inside or outside the app. Several
 * tests reload Catalan or restore locator services in finally blocks, because all of them share
 * one locator and localization state.
 */
using Domain.Services;
using DRADETO.Data;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Help;
using DRADETO.Domain.Model.Main;
using DRADETO.Domain.Model.MoreOptions;
using DRADETO.Domain.Model.Onboarding;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.ExternalWeb;
using DRADETO.Presentation.UI.Features.Help;
using DRADETO.Presentation.UI.Features.IncomeTaxReturn;
using DRADETO.Presentation.UI.Features.Login;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Presentation.UI.Features.MoreOptions;
using DRADETO.Presentation.UI.Features.Onboarding;
using DRADETO.Presentation.UI.Features.PrivacyPolicy;
using DRADETO.Presentation.UI.Features.Settings;
using DRADETO.Presentation.UI.Features.Simulators;
using DRADETO.Presentation.UI.Features.Telephone012;
using DRADETO.Presentation.UI.Features.Web;
using Messenger;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using ServiceLocator;

namespace DRADETO.Tests;

/// <summary>Onboarding, main tabs, settings, help and web pages.</summary>
[Collection("app")]
public class MainTests
{
    [Fact]
    public void First_run_in_Spanish_accepts_the_privacy_policy_and_the_next_start_goes_to_login_in_Spanish()
    {
        // Starts from Catalan so that the switch to Spanish is an actual change whatever earlier
        // tests left loaded.
        LocalizationExtension.Load(Language.LanguageCA);
        StartTests.Start(true);
        var messenger = Locator.Current.GetService<IMessenger>();
        Language? published = null;
        // Captures the language carried by ChangeLanguageMessage so the test can check that
        // LanguageChanged publishes it.
        var token = messenger.Subscribe<ChangeLanguageMessage>(m => published = m.NewLanguage);
        try
        {
            var (privacy, _, privacyNavigator) = Screens.Open<PrivacyPolicyPresenter, PrivacyPolicyUI, IPrivacyPolicyNavigator>();
            privacy.OnCreate();
            LocalizationExtension.Load(Language.LanguageES); // as the language spinner does
            privacy.LanguageChanged();
            Assert.Equal(Language.LanguageES, published);
            privacy.ConsentClicked();
            privacyNavigator.WaitFor("GoOnboarding");
            var (onboarding, view, navigator) = Screens.Open<OnboardingPresenter, OnboardingUI, IOnboardingNavigator>();
            onboarding.OnCreate();
            var pages = (List<OnboardingPage>)view.WaitFor("LoadOnboardingInfo")[0];
            // The page labels come out in Spanish, so onboarding reads the language chosen on the
            // privacy screen.
            Assert.Equal(new[] { "Página 1 de 3", "Página 2 de 3", "Página 3 de 3" }, pages.Select(p => p.PageNumber));
            onboarding.StartButtonClicked();
            navigator.WaitFor("GoLogin");
            Screens.Open<LoginPresenter, LoginUI, ILoginNavigator>().Presenter.OnCreate();
            StartTests.Start(null); // the next start goes to login
            // After the restart, localized strings still resolve in Spanish.
            Assert.Equal("No se ha encontrado ningún dato con los datos indicados.", "ERROR.API.NotFound.Description".GetLocalizedString());
        }
        finally
        {
            // Unsubscribing and reloading Catalan keep this test's language and handler from
            // leaking into later tests.
            messenger.Unsubscribe<ChangeLanguageMessage>(token);
            LocalizationExtension.Load(Language.LanguageCA);
        }
    }

    [Fact]
    public void Main_tabs_and_more_options_follow_the_signed_in_taxpayer()
    {
        StartTests.Start(false);
        Screens.SignIn("00000000T");
        Locator.CurrentMutable.RegisterConstant(Recorder.For<IBiometricService>()); // biometry available
        var (main, mainView, mainNavigator) = Screens.Open<MainPresenter, MainUI, IMainNavigator>();
        var (more, moreView, moreNavigator) = Screens.Open<MoreOptionsPresenter, MoreOptionsUI, IMoreOptionsNavigator>();
        main.OnCreate();
        main.OnResume();
        main.StateClicked(MainState.PAY);
        Assert.Equal(new object[] { MainState.PAY, main }, mainNavigator.WaitFor("ShowState"));
        // Links the More screen to the main presenter; UserLogged below relies on this to move the
        // main screen to the MORE tab.
        more.MainPresenter = main;
        more.OnResume();
        var options = ((List<BaseCell>)moreView.WaitFor("SetOptions")[0]).Select(o => o.CellName).ToList();
        Assert.Contains("MyData", options);
        // The header is recorded as a flag set to true followed by the taxpayer's first name.
        Assert.Equal(new object[] { true, "Marta" }, moreView.WaitFor("SetHeaderInfo"));
        more.OptionSelected(Options.Accessibility);
        Assert.Equal("https://tax-agency.example/ca/accessibilitat/android", moreNavigator.WaitFor("OpenUrl")[0]);
        more.OptionSelected(Options.Settings);
        moreNavigator.WaitFor("GoToSettings");
        more.UserLogged(); // signed in again from the More tab
        more.OnDestroy();
        main.OnDestroy();
        // Signing in again from More makes the main screen update its tab UI and show the MORE
        // state.
        Assert.Equal(MainState.MORE, mainView.WaitFor("UpdateTabUI")[0]);
        Assert.Contains(mainNavigator.Calls, c => c.Name == "ShowState" && (MainState)c.Args[0] == MainState.MORE);
    }

    [Theory]
    [InlineData(LoginType.Logged, true)]
    [InlineData(LoginType.Anonymous, false)]
    public void Menu_shows_personal_options_only_signed_in_and_certificates_only_with_biometry(LoginType login, bool biometry)
    {
        // The menu use case reads the login type from the session, so setting it directly is
        // enough to vary the options.
        Locator.Current.GetService<AppSession>().LoginType = login;
        var options = Locator.Current.GetService<GetMenuOptionsUseCase>().Execute(biometry).Select(o => o.CellName).ToList();
        // MyDocuments appears only when signed in, DigitalCertificates only with biometry, and
        // Settings in every case.
        Assert.Equal((login == LoginType.Logged, biometry, true), (options.Contains("MyDocuments"), options.Contains("DigitalCertificates"), options.Contains("Settings")));
    }

    [Fact]
    public void Settings_change_the_language_everywhere_and_read_push_notifications_from_the_device()
    {
        LocalizationExtension.Load(Language.LanguageCA);
        // Keeps the registered device service so the stub can delegate to it and the finally block
        // can register it back.
        var phone = Locator.Current.GetService<IDeviceSettingsService>();
        var device = new Device(phone);
        Locator.CurrentMutable.RegisterConstant<IDeviceSettingsService>(device);
        var (main, mainView, _) = Screens.Open<MainPresenter, MainUI, IMainNavigator>();
        var (settings, view, navigator) = Screens.Open<SettingsPresenter, SettingsUI, ISettingsNavigator>();
        main.OnCreate();
        try
        {
            settings.OnCreate();
            // SetData receives the available languages, the current one and the push state, which
            // starts false.
            Assert.Equal(new object[] { new List<Language> { Language.LanguageCA, Language.LanguageES }, Language.LanguageCA, false }, view.WaitFor("SetData"));
            // The stub answers the push query from this field, so CheckDeviceSettings must report
            // true now.
            device.Push = true;
            settings.CheckDeviceSettings();
            Assert.True((bool)view.WaitFor("PushNotificationsChanged")[0]);
            settings.OpenDeviceAppSettings();
            Assert.True(device.Opened);
            settings.LanguageChanged(Language.LanguageES);
            Assert.Equal(Language.LanguageES, view.WaitFor("LanguageChanged")[0]);
            // The main screen, created before the change, must also receive LanguageChanged.
            mainView.WaitFor("LanguageChanged");
            Assert.Equal("Inicio", "Main.ButtonHome.Text".GetLocalizedString());
            settings.GoOnPause();
            settings.CloseView();
            navigator.WaitFor("GoToMain");
        }
        finally
        {
            main.OnDestroy();
            Locator.CurrentMutable.RegisterConstant(phone);
            LocalizationExtension.Load(Language.LanguageCA);
        }
    }

    /// <summary>
    /// Device settings stub: push permission comes from Push, opening app settings only sets
    /// Opened, and the language and database path come from the wrapped service.
    /// </summary>
    private class Device(IDeviceSettingsService phone) : IDeviceSettingsService
    {
        public bool Push, Opened;
        public void PushNotificationsEnable(Action<bool> handle) => handle(Push);
        public void OpenAppSettings() => Opened = true;
        public string GetDeviceLanguage() => phone.GetDeviceLanguage();
        public string GetDbPath() => phone.GetDbPath();
    }

    [Fact]
    public void Help_opens_the_configured_faqs_calls_012_and_the_income_tax_line_and_opens_simulators()
    {
        LocalizationExtension.Load(Language.LanguageCA);
        StartTests.Start(false);
        var (help, _, navigator) = Screens.Open<HelpPresenter, HelpUI, IHelpNavigator>();
        help.OnCreate();
        help.OptionSelected(HelpOption.FAQ);
        help.OptionSelected(HelpOption.TELEPHONE_012);
        help.OnDestroy();
        Assert.Equal("https://tax-agency.example/ca/ajuda/faqs", navigator.WaitFor("NagivageTo")[0]); // from the back end's config
        navigator.WaitFor("GoTelephone012");
        // The numbers each test expects are taken from PhoneDialer.Dialled, which is checked with
        // Contains.
        Screens.Open<Telephone012Presenter, Telephone012UI, ITelephone012Navigator>().Presenter.openPhone();
        Assert.Contains("5550100", PhoneDialer.Dialled);
        var (incomeTax, view, _) = Screens.Open<IncomeTaxPresenter, IncomeTaxUI, IIncomeTaxNavigator>();
        incomeTax.OpenPhone();
        ((Action)view.WaitFor("ShowExitDialog")[4])();
        Assert.Contains("900123456", PhoneDialer.Dialled);
        var (simulators, _, simulatorsNavigator) = Screens.Open<SimulatorsPresenter, SimulatorsUI, ISimulatorsNavigator>();
        simulators.CO2SimulatorClicked();
        Assert.Equal("https://taxes.example/ca/tributs/impost-emissions-vehicles/simulador-emissions/", simulatorsNavigator.WaitFor("OpenUrl")[0]);
    }

    [Fact]
    public void Web_page_inside_the_app_opens_clean_for_a_guest_and_downloads_what_the_back_end_serves_and_outside_opens_the_browser()
    {
        // As a guest, the in-app page is expected to clear its session before opening the URL.
        Locator.Current.GetService<AppSession>().LoginType = LoginType.Anonymous;
        var feed = string.Format(DataConstants.NewsUrl, "ca");
        var (web, view, navigator) = Screens.Open<WebPresenter, WebUI, IWebNavigator>();
        web.SetUrl(feed);
        web.OnCreate();
        view.WaitFor("CleanSession");
        Assert.Equal(feed, view.WaitFor("OpenUrl")[0]);
        web.DownloadFile(feed);
        // ShowPDF receives the downloaded file as base64; it is decoded as UTF-8 text here so its
        // content can be searched.
        var file = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)navigator.WaitFor("ShowPDF")[0]));
        Assert.Contains("Cita prèvia per videotrucada", file);

        const string site = "https://tax-agency.example/ca/fitxa-notarial";
        var (external, externalView, externalNavigator) = Screens.Open<ExternalWebPresenter, ExternalWebUI, IExternalWebNavigator>();
        external.SetUrl(site);
        external.OnCreate();
        Assert.Equal(site, externalView.WaitFor("OpenUrl")[0]);
        external.OpenExternalUrl();
        // The external page goes to the system launcher and the screen then closes.
        Assert.Contains(new Uri(site), Launcher.Opened);
        externalNavigator.WaitFor("Close");
    }

    [Fact]
    public void Web_download_the_back_end_refuses_shows_no_document()
    {
        var (web, view, navigator) = Screens.Open<WebPresenter, WebUI, IWebNavigator>();
        // The feed URL with the "fr" language, for which the back end is expected to refuse the
        // download.
        web.DownloadFile(string.Format(DataConstants.NewsUrl, "fr"));
        view.WaitFor("HideLoading");
        // The short pause gives a late ShowPDF call time to arrive before the test asserts there
        // was none.
        Thread.Sleep(100);
        Assert.False(navigator.Called("ShowPDF"));
    }
}
