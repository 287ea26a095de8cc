/*
 * Hosts the tabbed main screen. While it is alive it subscribes to language-change, API 401 and
 * show-state messages. On every resume it re-applies the app language from stored and device
 * settings. Tab switches can come from a click, from a message or from HomePresenter. Each one
 * updates the tab UI and then asks the navigator to show that state, passing this presenter along.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model.Main;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Domain.Services;
using Messenger;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Main;

public class MainPresenter : BasePresenter<MainUI, IMainNavigator>
{
    private readonly IMessenger messenger;
    private readonly ISettingsService settingsService;

    private MessengerSubscriptionToken? changeLanguageToken;
    private MessengerSubscriptionToken? api401Token;
    private MessengerSubscriptionToken? showStateSelectedToken;

    private readonly IDeviceSettingsService deviceSettingsService;

    public MainPresenter()
    {
        this.messenger = ServiceLocator.Locator.Current.GetService<IMessenger>();
        this.settingsService = ServiceLocator.Locator.Current.GetService<ISettingsService>();
        this.deviceSettingsService = ServiceLocator.Locator.Current.GetService<IDeviceSettingsService>();
    }

    public override void OnCreate()
    {
        base.OnCreate();
        this.changeLanguageToken = this.messenger.Subscribe<ChangeLanguageMessage>(this.ChangeLanguagedReceived);
        this.api401Token = this.messenger.Subscribe<Api401Message>(this.Api401Received);
        this.showStateSelectedToken = this.messenger.Subscribe<ShowStateSelectedMessage>(this.ShowStateReceived);
    }

    private void ChangeLanguagedReceived(ChangeLanguageMessage msg)
    {
        this.View.LanguageChanged();
    }

    private void Api401Received(Api401Message msg)
    {
        // On a 401 from the API, the dialog's OK callback calls ForceClose on the navigator.
        this.View.ShowDialog("General.NoSessionTitle.Text", "General.NoSession.Text", "Dialog.OkButton.Text", () => { this.navigator.ForceClose(); });
    }

    private void ShowStateReceived(ShowStateSelectedMessage msg)
    {
        this.UpdateUIAndGoToState(msg.StateSelected);
    }

    public override void OnDestroy()
    {
        this.messenger.Unsubscribe<ChangeLanguageMessage>(this.changeLanguageToken);
        this.messenger.Unsubscribe<Api401Message>(this.api401Token);
        this.messenger.Unsubscribe<ShowStateSelectedMessage>(this.showStateSelectedToken);
        base.OnDestroy();
    }

    public override void OnResume()
    {
        base.OnResume();
        this.SetLanguage();
    }

    public void StateClicked(MainState selectedState)
    {
        this.navigator.ShowState(selectedState, this);
    }

    /// <summary>
    /// The tab bar is updated before navigating, so a state reached by message or from
    /// HomePresenter shows the matching selected tab.
    /// </summary>
    public void UpdateUIAndGoToState(MainState selectedState)
    {
        this.View.UpdateTabUI(selectedState);
        this.StateClicked(selectedState);
    }

    private void SetLanguage()
    {
        // Defaults to CA when no language has been stored.
        var selectedLang = this.settingsService.GetValueOrDefault<string>("SelectedLanguage", "CA");
        var deviceLanguage = this.settingsService.GetValueOrDefault<string>("DeviceLanguage", "");
        var languageFromDevice = this.deviceSettingsService.GetDeviceLanguage().ToUpper();
        // The device language replaces the stored choice only when it is new or has changed since
        // it was last recorded, and only if it is ES or CA. For example, a stored device value EN
        // with the device now ES selects ES. A device change to FR keeps the old choice but
        // records FR.
        if (string.IsNullOrEmpty(deviceLanguage) || languageFromDevice != deviceLanguage)
        {
            if (languageFromDevice == "ES" || languageFromDevice == "CA")
            {
                selectedLang = languageFromDevice;
            }

            this.settingsService.AddOrUpdateValue("DeviceLanguage", languageFromDevice);
        }

        // Any value other than CA loads Spanish.
        if (selectedLang == "CA")
        {
            LocalizationExtension.Load(Language.LanguageCA);
        }
        else
        {
            LocalizationExtension.Load(Language.LanguageES);
        }
    }
}
