/*
 * Backs the settings screen: language choice, push-notification state and leaving the screen.
 * OnCreate asks the device service whether push notifications are enabled. In the callback it
 * fills the view with Catalan and Spanish as options, the selected language and that flag.
 * Language changes reload the localized texts, refresh the view and broadcast a
 * ChangeLanguageMessage. GoOnPause and CloseView share a "StackDeleted" flag in the settings
 * store, and that flag decides how the screen is left.
 */
using System.Collections.Generic;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Services;
using DRADETO.Presentation.Navigation;
using Domain.Services;
using Messenger;
using Microsoft.Maui.ApplicationModel;
using Presentation.UI.Base;
using ServiceLocator;
using DRADETO.Domain.Model;

namespace DRADETO.Presentation.UI.Features.Settings
{
    public class SettingsPresenter : BasePresenter<SettingsUI, ISettingsNavigator>
    {
        private readonly IMessenger messenger;
        private readonly IDeviceSettingsService deviceSettingsService;
        private string deviceLanguage;
        private readonly ISettingsService settingsService;
        private bool pushNotificationEnable;
        private readonly IVersionService versionService;

        public SettingsPresenter()
        {
            messenger = Locator.Current.GetService<IMessenger>();
            deviceSettingsService = Locator.Current.GetService<IDeviceSettingsService>();
            deviceLanguage = deviceSettingsService.GetDeviceLanguage().ToUpper();
            settingsService = Locator.Current.GetService<ISettingsService>();
            versionService = Locator.Current.GetService<IVersionService>();
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // Read before the asynchronous callback, so the view receives the language that was
            // selected at creation time.
            var currentLanguage = LocalizationExtension.GetSelectedLang();
            deviceSettingsService.PushNotificationsEnable(enable =>
            {
                // This code does not fix the callback's thread, so view updates are posted to the
                // main thread. CheckPushNotifications and CheckDeviceSettings do the same.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    View.SetData(new List<Language>()
                    {
                        Language.LanguageCA,
                        Language.LanguageES
                    }, currentLanguage, enable);
                });
            });
        }

        public void LanguageChanged()
        {
            // Re-applies whatever LocalizationExtension currently holds as selected, running the
            // full reload and broadcast.
            LanguageChanged(LocalizationExtension.GetSelectedLang());
        }

        public void LanguageChanged(Language newLanguageSelected)
        {
            // Loading comes first so that the view and any message subscribers read texts in the
            // new language.
            LocalizationExtension.Load(newLanguageSelected);
            View.LanguageChanged(newLanguageSelected);
            messenger.Publish(new ChangeLanguageMessage(this) { NewLanguage = newLanguageSelected });
        }

        public void CheckPushNotifications()
        {
            deviceSettingsService.PushNotificationsEnable(enable =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    View.PushNotificationsChanged(enable);
                });
            });
        }

        public void OpenDeviceAppSettings()
        {
            deviceSettingsService.OpenAppSettings();
        }

        public void CheckDeviceSettings()
        {
            deviceSettingsService.PushNotificationsEnable(pushEnable =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    View.PushNotificationsChanged(pushEnable);
                });
            });
        }

        public void GoOnPause()
        {
            settingsService.AddOrUpdateValue("StackDeleted", true);
        }

        public void CloseView()
        {
            // On Android, when a pause has set the flag, the user is sent to the main screen and
            // the flag is cleared. Otherwise, including every non-Android version type, the screen
            // just goes back and the flag is left as it is.
            if (settingsService.GetValueOrDefault("StackDeleted", false) && versionService.GetVersionType() == VersionType.Android)
            {
                settingsService.AddOrUpdateValue("StackDeleted", false);
                navigator.GoToMain();
            }
            else
                navigator.GoBack();
        }
    }
}
