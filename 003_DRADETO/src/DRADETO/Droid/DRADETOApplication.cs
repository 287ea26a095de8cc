/*
 * Sets up the Android app when its process starts: it fills the service locator with platform
 * services and screen navigators, runs the presentation, data and domain configuration, starts
 * Firebase, logs an app-open analytics event and initialises crash reporting. It also listens to
 * activity lifecycle callbacks, so it always holds the activity most recently created, started or
 * resumed. The locator hands that activity to any caller through the Activity registration. Order
 * matters: InitConfig runs first, because the Crashlytics lookup at the end of OnCreate needs the
 * registrations it makes.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using DRADETO.Droid;
using BasePresentation.Services;
using Domain.Services;
using DRADETO.Domain.Services;
using DRADETO.Data;
using DRADETO.Domain;
using DRADETO.Presentation;
using DRADETO.Presentation.Navigation;
using ServiceLocator;
using DRADETO.Droid.Services;
using Firebase.Crashlytics;
using DRADETO.Droid.Navigation;
using Firebase;
using Firebase.Analytics;

namespace DRADETO.Droid
{
    /// <summary>
    /// The attribute lets the Android build declare this class as the app's Application in the
    /// manifest, so the system creates it before any activity.
    /// </summary>
    [Application]
    public class DRADETOApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Set only by the created, started and resumed callbacks; destroyed, paused and stopped
        /// leave it unchanged, so it keeps the last value set. It is null until the first activity
        /// is created.
        /// </summary>
        Activity CurrentActivity { get; set; }

        /// <summary>
        /// The .NET Android runtime needs this constructor to build the managed object over the
        /// Java instance that Android creates.
        /// </summary>
        public DRADETOApplication(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // InitConfig runs before the three configuration calls, so the platform services and
            // navigators are already registered when they run and when OnCreate resolves
            // Crashlytics.
            InitConfig();
            PresenterConfiguration.Init();
            DataConfiguration.Init();
            DomainConfiguration.Init();
            
            // Registered before any activity exists, so the first activity's OnActivityCreated
            // already sets CurrentActivity.
            RegisterActivityLifecycleCallbacks(this);
            // Firebase is initialised before the analytics instance is fetched and before the
            // crash reporting service starts.
            FirebaseApp.InitializeApp(ApplicationContext);
            var analyticsInstance = FirebaseAnalytics.GetInstance(this);
            // A null bundle logs the event with no parameters.
            analyticsInstance.LogEvent("app_open", null);
            // ICrashlyticsService is registered with Register, so this lookup builds a new
            // CrashlyticsService and calls Init on that instance once.
            Locator.Current.GetService<ICrashlyticsService>().Init();
        }

        void InitConfig()
        {
            // The factory reads the property on every lookup, so a caller gets the activity
            // current at lookup time, not at registration time; before any activity exists it gets
            // null.
            Locator.CurrentMutable.Register<Activity>(() => CurrentActivity);

            // A lazy singleton is built on first request and then reused. The global:: prefix is
            // needed because inside DRADETO.Droid the bare names Domain and Droid would resolve
            // to DRADETO.Domain and DRADETO.Droid.
            Locator.CurrentMutable.RegisterLazySingleton<global::Domain.Services.ISettingsService>(() => new global::Droid.Services.SettingsService());
            Locator.CurrentMutable.Register<IGeolocationService>(() => new DRADETO.Domain.Services.GeolocationService());
            Locator.CurrentMutable.Register<IVersionService>(() => new VersionService());
            Locator.CurrentMutable.Register<IRecaptchaService>(() => new RecaptchaService());
            // Gets the application itself as its Context; like every plain Register entry, each
            // lookup builds a new instance.
            Locator.CurrentMutable.Register<IDeviceSettingsService>(() => new DeviceSettingsService(this));
            Locator.CurrentMutable.Register<ICrashlyticsService>(() => new CrashlyticsService());
            Locator.CurrentMutable.Register<IAnalyticsService>(() => new AnalyticsService(this));
            Locator.CurrentMutable.Register<IBiometricService>(() => new BiometricService());
            
            // Services
            Locator.CurrentMutable.Register<IMainThreadService>(() => new MainThreadService());
            // These three are lazy singletons, so every screen that resolves them shares one
            // instance and its state.
            Locator.CurrentMutable.RegisterLazySingleton<ILoadingService>(() => new CustomLoadingService());
            Locator.CurrentMutable.RegisterLazySingleton<IFilePickerService>(() => new FilePickerService());
            Locator.CurrentMutable.RegisterLazySingleton<ICertificatesService>(() => new CertificatesService());

            // Navigators
            Locator.CurrentMutable.Register<ISplashNavigator>(() => new SplashNavigator());
            // Every navigator uses Register, so each lookup builds a fresh navigator and no
            // navigator state is shared through the locator.
            Locator.CurrentMutable.Register<IOnboardingNavigator>(() => new OnboardingNavigator());
            Locator.CurrentMutable.Register<IMainNavigator>(() => new MainNavigator());
            Locator.CurrentMutable.Register<IWebNavigator>(() => new WebNavigator());
            Locator.CurrentMutable.Register<IPrivacyPolicyNavigator>(() => new PrivacyPolicyNavigator());
            Locator.CurrentMutable.Register<ILoginNavigator>(() => new LoginNavigator());
            Locator.CurrentMutable.Register<IIdentityNavigator>(() => new IdentityNavigator());
            Locator.CurrentMutable.Register<IHomeNavigator>(() => new HomeNavigator());
            Locator.CurrentMutable.Register<IMoreOptionsNavigator>(() => new MoreOptionsNavigator());
            Locator.CurrentMutable.Register<INewsListNavigator>(() => new NewsListNavigator());
            Locator.CurrentMutable.Register<INewDetailNavigator>(() => new NewDetailNavigator());
            Locator.CurrentMutable.Register<ITaxesListNavigator>(() => new TaxesListNavigator());
            Locator.CurrentMutable.Register<IMyAppointmentsNavigator>(() => new MyAppointmentsNavigator());
            Locator.CurrentMutable.Register<IEditDataNavigator>(() => new EditDataNavigator());
            Locator.CurrentMutable.Register<ISettingsNavigator>(() => new SettingsNavigator());
            Locator.CurrentMutable.Register<IMantenimentNavigator>(() => new MantenimentNavigator());
            Locator.CurrentMutable.Register<IVersionNavigator>(() => new VersionNavigator());
            Locator.CurrentMutable.Register<ICSVNavigator>(() => new CSVNavigator());
            Locator.CurrentMutable.Register<IMyDataNavigator>(() => new MyDataNavigator());
            Locator.CurrentMutable.Register<IOfficeFinderNavigator>(() => new OfficeFinderNavigator());
            Locator.CurrentMutable.Register<IPDFNavigator>(() => new PDFNavigator());
            Locator.CurrentMutable.Register<IPayNavigator>(() => new PayNavigator());
            Locator.CurrentMutable.Register<IPayManualModeNavigator>(() => new PayManualModeNavigator());
            Locator.CurrentMutable.Register<IPayModeNavigator>(() => new PayModeNavigator());
            Locator.CurrentMutable.Register<IPayDebtDetailNavigator>(() => new PayDebtDetailNavigator());
            Locator.CurrentMutable.Register<IPayConfirmationNavigator>(() => new PayConfirmationNavigator());
            Locator.CurrentMutable.Register<IPayMultipleDetailsNavigator>(() => new PayMultipleDetailsNavigator());
            Locator.CurrentMutable.Register<IOfficeDetailNavigator>(() => new OfficeDetailNavigator());
            Locator.CurrentMutable.Register<IDocumentsNavigator>(() => new DocumentsNavigator());
            Locator.CurrentMutable.Register<IMakeAppointmentNavigator>(() => new MakeAppointmentNavigator());
            Locator.CurrentMutable.Register<IDebtsListNavigator>(() => new DebtsListNavigator());
            Locator.CurrentMutable.Register<IHelpNavigator>(() => new HelpNavigator());
            Locator.CurrentMutable.Register<INoInternetNavigator>(() => new NoInternetNavigator());
            Locator.CurrentMutable.Register<IEditDataConfirmationNavigator>(() => new EditDataConfirmationNavigator());
            Locator.CurrentMutable.Register<ITelephone012Navigator>(() => new Telephone012Navigator());
            Locator.CurrentMutable.Register<IAppointmentDetailNavigator>(() => new AppointmentDetailNavigator());
            Locator.CurrentMutable.Register<IScanCodeHelpNavigator>(() => new ScanCodeHelpNavigator());
            // The interface and class names differ here; lookups of ICurrentAccountNavigator get a
            // PayCurrentAccountNavigator.
            Locator.CurrentMutable.Register<ICurrentAccountNavigator>(() => new PayCurrentAccountNavigator());
            Locator.CurrentMutable.Register<IWebPaymentNavigator>(() => new WebPaymentNavigator());
            Locator.CurrentMutable.Register<ISearchDebtsManuallyNavigator>(() => new SearchDebtsManuallyNavigator());
            Locator.CurrentMutable.Register<IExternalWebNavigator>(() => new ExternalWebNavigator());
            Locator.CurrentMutable.Register<IWebXatbotNavigator>(() => new WebXatbotNavigator());
            Locator.CurrentMutable.Register<ITaxesFiledHeaderListNavigator>(() => new TaxesFiledHeaderListNavigator());
            Locator.CurrentMutable.Register<ITaxesFiledDetailNavigator>(() => new TaxesFiledDetailNavigator());
            Locator.CurrentMutable.Register<ICertificatesNavigator>(() => new CertificatesNavigator());
            Locator.CurrentMutable.Register<ICertificateDetailNavigator>(() => new CertificateDetailNavigator());
            Locator.CurrentMutable.Register<ISimulatorsNavigator>(() => new SimulatorsNavigator());
            Locator.CurrentMutable.Register<IContactDataNavigator>(() => new ContactDataNavigator());
            Locator.CurrentMutable.Register<IDigitalCertificatesNavigator>(() => new DigitalCertificatesNavigator());
            Locator.CurrentMutable.Register<IIncomeTaxNavigator>(() => new IncomeTaxNavigator());
        }

        /// <summary>
        /// Android calls OnTerminate only in emulated processes, never on production devices, so
        /// the unregistering below cannot be relied on to run.
        /// </summary>
        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }

        #region IActivityLifecycleCallbacks implementation

        /// <summary>
        /// A new activity becomes current as soon as it is created, before it is started or
        /// resumed.
        /// </summary>
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            CurrentActivity = activity;
        }

        /// <summary>
        /// The interface requires these callbacks; they leave CurrentActivity as it is.
        /// </summary>
        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        /// <summary>
        /// Resuming covers going back. For example, activity A starts B and B finishes; A's resume
        /// sets CurrentActivity back to A, although B's destroy did not clear it.
        /// </summary>
        public void OnActivityResumed(Activity activity)
        {
            CurrentActivity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        /// <summary>
        /// Also set on start, so an activity that is visible but not yet resumed is already
        /// current.
        /// </summary>
        public void OnActivityStarted(Activity activity)
        {
            CurrentActivity = activity;
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        #endregion
    }
}
