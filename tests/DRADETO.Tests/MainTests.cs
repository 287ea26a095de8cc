using Domain.Services;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Main;
using DRADETO.Domain.Model.MoreOptions;
using DRADETO.Domain.Model.Onboarding;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Login;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Presentation.UI.Features.MoreOptions;
using DRADETO.Presentation.UI.Features.Onboarding;
using DRADETO.Presentation.UI.Features.PrivacyPolicy;
using DRADETO.Presentation.UI.Features.Settings;
using DRADETO.Presentation.UI.Features.Splash;
using Messenger;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class MainTests
{
    [Fact]
    public void First_run_in_Spanish_accepts_the_privacy_policy_and_the_next_start_goes_to_login_in_Spanish()
    {
        LocalizationExtension.Load(Language.LanguageCA);
        StartTests.Start(firstTime: true);
        var messenger = Locator.Current.GetService<IMessenger>();
        Language? published = null;
        var token = messenger.Subscribe<ChangeLanguageMessage>(m => published = m.NewLanguage);
        try
        {
            var (privacy, _, privacyNavigator) = Screens.Open<PrivacyPolicyPresenter, PrivacyPolicyUI, IPrivacyPolicyNavigator>();
            privacy.OnCreate();
            LocalizationExtension.Load(Language.LanguageES); // the language spinner
            privacy.LanguageChanged();
            Assert.Equal(Language.LanguageES, published);
            privacy.ConsentClicked();
            privacyNavigator.WaitFor(nameof(IPrivacyPolicyNavigator.GoOnboarding));

            var (onboarding, view, navigator) = Screens.Open<OnboardingPresenter, OnboardingUI, IOnboardingNavigator>();
            onboarding.OnCreate();
            var pages = (List<OnboardingPage>)view.WaitFor(nameof(OnboardingUI.LoadOnboardingInfo))[0];
            Assert.Equal(new[] { "Página 1 de 3", "Página 2 de 3", "Página 3 de 3" }, pages.Select(p => p.PageNumber));
            onboarding.StartButtonClicked();
            navigator.WaitFor(nameof(IOnboardingNavigator.GoLogin));
            Screens.Open<LoginPresenter, LoginUI, ILoginNavigator>().Presenter.OnCreate();

            var (splash, _, splashNavigator) = Screens.Open<SplashPresenter, SplashUI, ISplashNavigator>();
            splash.OnCreate();
            splash.OnResume();
            splashNavigator.WaitFor(nameof(ISplashNavigator.GoLogin));
            Assert.Equal(Language.LanguageES, LocalizationExtension.GetSelectedLang());
            Assert.Equal("No se ha encontrado ningún dato con los datos indicados.", "ERROR.API.NotFound.Description".GetLocalizedString());
        }
        finally
        {
            messenger.Unsubscribe<ChangeLanguageMessage>(token);
            LocalizationExtension.Load(Language.LanguageCA);
        }
    }

    [Fact]
    public void Main_tabs_and_more_options_follow_the_signed_in_taxpayer()
    {
        StartTests.Start(firstTime: false);
        Screens.SignIn("00000000T");
        Locator.CurrentMutable.RegisterConstant(Recorder.For<IBiometricService>()); // biometry available
        var (main, mainView, mainNavigator) = Screens.Open<MainPresenter, MainUI, IMainNavigator>();
        var (more, moreView, moreNavigator) = Screens.Open<MoreOptionsPresenter, MoreOptionsUI, IMoreOptionsNavigator>();
        main.OnCreate();
        main.OnResume();
        try
        {
            main.StateClicked(MainState.PAY);
            Assert.Equal(new object[] { MainState.PAY, main }, mainNavigator.WaitFor(nameof(IMainNavigator.ShowState)));

            more.MainPresenter = main;
            more.OnResume();
            var options = ((List<BaseCell>)moreView.WaitFor(nameof(MoreOptionsUI.SetOptions))[0]).Select(o => o.CellName).ToList();
            Assert.Contains(nameof(Options.MyData), options);
            Assert.Contains(nameof(Options.DigitalCertificates), options);
            Assert.Equal(new object[] { true, "Marta" }, moreView.WaitFor(nameof(MoreOptionsUI.SetHeaderInfo)));
            more.OptionSelected(Options.Accessibility);
            Assert.Equal("https://tax-agency.example/ca/accessibilitat/android", moreNavigator.WaitFor(nameof(IMoreOptionsNavigator.OpenUrl))[0]);
            more.OptionSelected(Options.Settings);
            moreNavigator.WaitFor(nameof(IMoreOptionsNavigator.GoToSettings));

            // Signed in again from the More tab: Main shows that tab.
            more.UserLogged();
            Assert.Equal(MainState.MORE, mainView.WaitFor(nameof(MainUI.UpdateTabUI))[0]);
            Assert.Contains(mainNavigator.Calls, c => c.Name == nameof(IMainNavigator.ShowState) && (MainState)c.Args[0] == MainState.MORE);
        }
        finally
        {
            more.OnDestroy();
            main.OnDestroy();
        }
    }

    [Theory]
    [InlineData(LoginType.Logged, true)]
    [InlineData(LoginType.Anonymous, false)]
    public void Menu_options_show_personal_ones_only_signed_in_and_certificates_only_with_biometry(LoginType login, bool biometry)
    {
        Locator.Current.GetService<AppSession>().LoginType = login;
        var options = Locator.Current.GetService<GetMenuOptionsUseCase>().Execute(biometry).Select(o => o.CellName).ToList();

        Assert.Equal(login == LoginType.Logged, options.Contains(nameof(Options.MyDocuments)));
        Assert.Equal(biometry, options.Contains(nameof(Options.DigitalCertificates)));
        Assert.Contains(nameof(Options.Settings), options);
    }

    [Fact]
    public void Settings_change_the_language_everywhere_and_read_push_notifications_from_the_device()
    {
        LocalizationExtension.Load(Language.LanguageCA);
        var original = Locator.Current.GetService<IDeviceSettingsService>();
        var device = new Device(original);
        Locator.CurrentMutable.RegisterConstant<IDeviceSettingsService>(device);
        var (main, mainView, _) = Screens.Open<MainPresenter, MainUI, IMainNavigator>();
        main.OnCreate();
        try
        {
            var (settings, view, navigator) = Screens.Open<SettingsPresenter, SettingsUI, ISettingsNavigator>();
            settings.OnCreate();
            Assert.Equal(new object[] { new List<Language> { Language.LanguageCA, Language.LanguageES }, Language.LanguageCA, false },
                view.WaitFor(nameof(SettingsUI.SetData)));
            device.Push = true;
            settings.CheckDeviceSettings();
            Assert.True((bool)view.WaitFor(nameof(SettingsUI.PushNotificationsChanged))[0]);
            settings.OpenDeviceAppSettings();
            Assert.True(device.Opened);

            settings.LanguageChanged(Language.LanguageES);
            Assert.Equal(Language.LanguageES, view.WaitFor(nameof(SettingsUI.LanguageChanged))[0]);
            mainView.WaitFor(nameof(MainUI.LanguageChanged));
            Assert.Equal("Inicio", "Main.ButtonHome.Text".GetLocalizedString());
            Assert.Equal("ES", Locator.Current.GetService<ISettingsService>().GetValueOrDefault("SelectedLanguage", ""));

            settings.GoOnPause();
            settings.CloseView();
            navigator.WaitFor(nameof(ISettingsNavigator.GoToMain));
        }
        finally
        {
            main.OnDestroy();
            Locator.CurrentMutable.RegisterConstant(original);
            LocalizationExtension.Load(Language.LanguageCA);
        }
    }

    /// <summary>The phone's device settings: push notifications as set here, its app settings page recorded.</summary>
    private class Device(IDeviceSettingsService phone) : IDeviceSettingsService
    {
        public bool Push;
        public bool Opened;

        public void PushNotificationsEnable(Action<bool> handle) => handle(Push);

        public void OpenAppSettings() => Opened = true;

        public string GetDeviceLanguage() => phone.GetDeviceLanguage();

        public string GetDbPath() => phone.GetDbPath();
    }
}
