/*
 * Runs app start-up: it keeps the splash on screen, loads remote configuration, enforces minimum
 * app versions, refreshes localized texts when the server has newer ones, and routes to the
 * privacy policy or to login. OnCreate starts GetData without waiting; GetData runs the
 * configuration flow and the reCAPTCHA client setup side by side. OnResume applies the language
 * stored in settings. Preferences live in ISettingsService, while configuration and literals go to
 * the SQLite repository.
 */
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Config;
using DRADETO.Domain.Repository;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using global::Domain.Services;
using Messenger;
using Microsoft.Maui.ApplicationModel;
using Presentation.UI.Base;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace  DRADETO.Presentation.UI.Features.Splash
{
    using Version = System.Version;
    public class SplashPresenter : BasePresenter<SplashUI, ISplashNavigator>
    {
        private readonly GetConfigUseCase getConfigUseCase;
        private readonly GetLiteralsUseCase getLiteralsUseCase;
        private readonly ISettingsService settingsService;
        private readonly IVersionService versionService;
        private readonly IDeviceSettingsService deviceSettingsService;
        private IRecaptchaService recaptchaService;
        private readonly ISQLiteRepository sqliteRepository;

        public SplashPresenter()
        {
            getConfigUseCase = Locator.Current.GetService<GetConfigUseCase>();
            getLiteralsUseCase = Locator.Current.GetService<GetLiteralsUseCase>();
            settingsService = Locator.Current.GetService<ISettingsService>();
            versionService = Locator.Current.GetService<IVersionService>();
            recaptchaService = Locator.Current.GetService<IRecaptchaService>();
            deviceSettingsService = Locator.Current.GetService<IDeviceSettingsService>();
            sqliteRepository = Locator.Current.GetService<ISQLiteRepository>();
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Discarding the task lets OnCreate return at once while start-up continues in the
            // background.
            _ = GetData().ConfigureAwait(false);
        }

        public override void OnResume()
        {
            base.OnResume();
            LoadLanguage();
        }

        private async Task GetData()
        {
            await Task.WhenAll(
                SetupData(),
                GetClientAsync()
                );
        }

        public Task GetClientAsync()
        {
            // Adapts the callback API to a Task. The task completes with null on the first
            // callback whether or not an error was reported, and TrySetResult ignores any later
            // calls.
            var tcs = new TaskCompletionSource<object>();
            recaptchaService.GetClient((error, msg) =>
            {
                tcs.TrySetResult(null);
            });
            return tcs.Task;
        }

        private void LoadLanguage()
        {
            // SelectedLanguage defaults to "CA". DeviceLanguage holds the device language seen
            // last time and is empty before the first run.
            var language = settingsService.GetValueOrDefault("SelectedLanguage", "CA");
            var defaultLanguage = settingsService.GetValueOrDefault("DeviceLanguage", "");
            var currentLanguage = deviceSettingsService.GetDeviceLanguage().ToUpper();

            if (!string.IsNullOrEmpty(defaultLanguage))
            {
                // Only a change of device language overrides the saved choice, and only when the
                // new language is ES or CA. For example, with "CA" stored and the device now on
                // "ES", Spanish is loaded and "ES" is stored. A switch to "EN" keeps the saved
                // choice and leaves DeviceLanguage unchanged. The adopted value is not written to
                // SelectedLanguage.
                if (defaultLanguage != currentLanguage)
                {
                    if (currentLanguage == "ES" || currentLanguage == "CA")
                    {
                        language = currentLanguage;
                        settingsService.AddOrUpdateValue("DeviceLanguage", language);
                    }
                }
            }
            else
            {
                // On the first run the device language is only recorded; the saved selection still
                // decides what loads.
                settingsService.AddOrUpdateValue("DeviceLanguage", currentLanguage);
            }

            // Any value other than "CA" loads Spanish.
            if (language == "CA")
            {
                LocalizationExtension.Load(Language.LanguageCA);
            }
            else
            {
                LocalizationExtension.Load(Language.LanguageES);
            }
        }

        private async Task SetupData()
        {
            //Mostra la pantalla de presentacio obligatoriament 1,5 segons
            Task taskDelay = Task.Delay(1500);

            // The 1.5 s delay and the config request run concurrently, so the splash lasts as long
            // as the slower of the two. The second await only unwraps the already finished task.
            Task<TaskGenericResponse<ConfigInfo>> taskConfig = getConfigUseCase.Execute();
            await Task.WhenAll(taskDelay, taskConfig);

            var configResponse = await taskConfig;
            if (configResponse.ErrorCode == 0)
            {
                if (configResponse.Data.InMaintenance)
                {
                    // The maintenance screen gets a callback that reruns this whole method.
                    navigator.GoToInMaintenance(() => SetupData().ConfigureAwait(false));
                }
                else
                {
                    var versionCode = versionService.GetVersion();
                    var versionType = versionService.GetVersionType();
                    // These version strings must parse as System.Version, such as "2.3.0", or the
                    // constructor throws.
                    var versionName = new Version(versionService.GetVersionName());
                    int minCode, recommendedCode;
                    Version miniumNameVersion, recommendedNameVersion;

                    // Any version type other than Android uses the iOS thresholds.
                    if (versionType == VersionType.Android)
                    {
                        minCode = configResponse.Data.AndroidMinVersion;
                        recommendedCode = configResponse.Data.AndroidRecommendedVersion;
                        miniumNameVersion = new Version(configResponse.Data.AndroidMinVersionName);
                        recommendedNameVersion = new Version(configResponse.Data.AndroidRecommendedVersionName);
                    }
                    else
                    {
                        minCode = configResponse.Data.iOSMinVersion;
                        recommendedCode = configResponse.Data.iOSRecommendedVersion;
                        miniumNameVersion = new Version(configResponse.Data.iOSMinVersionName);
                        recommendedNameVersion = new Version(configResponse.Data.iOSRecommendedVersionName);
                    }
                    // Names are compared first and the build code breaks ties. With name 2.3.0 and
                    // code 40 against a minimum of 2.3.0 and code 41, the update is forced (true).
                    // An app that passes the minimum but is below the recommended version is
                    // offered an optional update (false).
                    if (versionName < miniumNameVersion || (versionName == miniumNameVersion && versionCode < minCode))
                    {
                        navigator.GoToNewVersion(true);
                    }
                    else if (versionName < recommendedNameVersion || (versionName == recommendedNameVersion && versionCode < recommendedCode))
                    {
                        navigator.GoToNewVersion(false);
                    }
                    else
                    {
                        // Only an up-to-date app stores the local config and moves on to the
                        // literals check; both update paths stop here.
                        sqliteRepository.AddOrUpdateLocalConfig(configResponse.Data.LocalConfig);
                        await CheckLiteralsVersion(configResponse.Data.LanguageLastModified);
                    }
                }
            }
            else if (configResponse.ErrorCode == DRADETOConstants.ErrorCodes.CO7.NO_INTERNET 
                || configResponse.ErrorCode == DRADETOConstants.ErrorCodes.GENERIC_ERROR)
            {
                View.ShowNoConnectionDialog(false, () => SetupData().ConfigureAwait(false));
            }
            else
            {
                ContinueNavigation();
            }
        }

        private async Task CheckLiteralsVersion(string literalsLastModifiedBack)
        {
            var literalsLastModified = settingsService.GetValueOrDefault("LiteralsLastModified", "");
            // An empty stored stamp, or any difference from the server's value, triggers a
            // download; equal strings skip it.
            if (string.IsNullOrEmpty(literalsLastModified) || literalsLastModified != literalsLastModifiedBack)
            {
                var literalsResponse = await getLiteralsUseCase.Execute();
                if (literalsResponse.ErrorCode == 0)
                {
                    sqliteRepository.AddOrUpdateLiterals(new Domain.Model.Literals { Data = literalsResponse.Data });
                    LoadLanguage();
                    // The stamp is saved after the literals and the language reload, so a failed
                    // download leaves it unchanged and is retried on the next start. Navigation
                    // continues below in either case.
                    settingsService.AddOrUpdateValue("LiteralsLastModified", literalsLastModifiedBack);
                }
            }
            ContinueNavigation();
        }

        private void ContinueNavigation()
        {
            // FirstTime defaults to true and is not cleared here.
            var isFirstTime = settingsService.GetValueOrDefault("FirstTime", true);
            FirstTimePiwik();
            if (isFirstTime)
            {
                navigator.GoPrivacyPolicy();
            }
            else
            {
                navigator.GoLogin();
            }
        }

        public string GetCompleteVersion()
        {
            // For example, environment "PRE", name "2.3.0" and code 40 give "PRE 2.3.0 (40)". A
            // blank environment gives a leading space, the name and no code.
            var completeVersion = DomainConstants.Enviroment + " " + versionService.GetVersionName();
            if (!string.IsNullOrWhiteSpace(DomainConstants.Enviroment))
            {
                completeVersion += " (" + versionService.GetVersion().ToString() + ")";
            }
            return completeVersion;
        }

        private void FirstTimePiwik()
        {
            // The analytics event is sent only while the flag is still true. The flag is then set
            // to false, so the event fires on the first navigation only.
            var isFirstTime = settingsService.GetValueOrDefault("FirstTimePiwik", true);
            if (isFirstTime) Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("FirstTime");
            settingsService.AddOrUpdateValue("FirstTimePiwik", false);
        }
    }
}
