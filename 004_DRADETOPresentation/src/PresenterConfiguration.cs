/*
 * Registers a construction lambda for each of the app's presenter classes with the service
 * locator, so screens can later obtain their presenter from it. Each call passes the mutable
 * locator and a parameterless lambda that builds a new presenter. Nothing is constructed while
 * Init runs, because the lambdas only run when invoked. Init therefore has to finish before any
 * presenter is requested. A presenter's own dependencies only need to be resolvable when its
 * lambda is actually invoked, not at registration time. WebXatbotPresenter, for example, pulls its
 * use cases and crash reporter from ServiceLocator.Locator.Current inside its constructor.
 */
using System.Linq.Expressions;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.UI.Features.AppointmentDetail;
using DRADETO.Presentation.UI.Features.Certificates;
using DRADETO.Presentation.UI.Features.CertificateDetail;
using DRADETO.Presentation.UI.Features.ContactData;
using DRADETO.Presentation.UI.Features.CSV;
using DRADETO.Presentation.UI.Features.CurrentAccount;
using DRADETO.Presentation.UI.Features.DebtsList;
using DRADETO.Presentation.UI.Features.Documents;
using DRADETO.Presentation.UI.Features.DigitalCertificates;
using DRADETO.Presentation.UI.Features.EditData;
using DRADETO.Presentation.UI.Features.EditDataConfirmation;
using DRADETO.Presentation.UI.Features.ExternalWeb;
using DRADETO.Presentation.UI.Features.Help;
using DRADETO.Presentation.UI.Features.Home;
using DRADETO.Presentation.UI.Features.Identity;
using DRADETO.Presentation.UI.Features.IncomeTaxReturn;
using DRADETO.Presentation.UI.Features.Login;
using DRADETO.Presentation.UI.Features.MyAppointments;
using DRADETO.Presentation.UI.Features.MyData;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Presentation.UI.Features.Manteniment;
using DRADETO.Presentation.UI.Features.MakeAppointment;
using DRADETO.Presentation.UI.Features.MoreOptions;
using DRADETO.Presentation.UI.Features.NewDetail;
using DRADETO.Presentation.UI.Features.NewsList;
using DRADETO.Presentation.UI.Features.NoInternet;
using DRADETO.Presentation.UI.Features.Onboarding;
using DRADETO.Presentation.UI.Features.OfficeDetail;
using DRADETO.Presentation.UI.Features.OfficeFinder;
using DRADETO.Presentation.UI.Features.Pay;
using DRADETO.Presentation.UI.Features.PayConfirmation;
using DRADETO.Presentation.UI.Features.PayDebtDetail;
using DRADETO.Presentation.UI.Features.PayMode;
using DRADETO.Presentation.UI.Features.PayMultipleDetails;
using DRADETO.Presentation.UI.Features.PDF;
using DRADETO.Presentation.UI.Features.PrivacyPolicy;
using DRADETO.Presentation.UI.Features.ScanCodeHelp;
using DRADETO.Presentation.UI.Features.SearchDebtsManually;
using DRADETO.Presentation.UI.Features.Settings;
using DRADETO.Presentation.UI.Features.Simulators;
using DRADETO.Presentation.UI.Features.Splash;
using DRADETO.Presentation.UI.Features.TaxesFiledDetail;
using DRADETO.Presentation.UI.Features.TaxesFiledHeaderList;
using DRADETO.Presentation.UI.Features.TaxesList;
using DRADETO.Presentation.UI.Features.Telephone012;
using DRADETO.Presentation.UI.Features.Version;
using DRADETO.Presentation.UI.Features.Web;
using DRADETO.Presentation.UI.Features.WebPayment;
using DRADETO.Presentation.UI.Features.WebXatbot;
using Presentation.UI.Base;

namespace DRADETO.Presentation;

/// <summary>
/// Holds no fields or state; Init is its only member, so none of these registrations exist until
/// Init is called.
/// </summary>
public static class PresenterConfiguration
{
    /// <summary>
    /// Makes fifty Register calls, one per presenter class, with no class repeated. The order of
    /// the calls is only the order they are added. It does not decide construction order, since
    /// every lambda is deferred.
    /// </summary>
    public static void Init()
    {
        // Each lambda's return type is the concrete presenter class, not a base type or interface.
        // Adding a screen means adding one more such call here, plus the using for the namespace
        // that declares its presenter.
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new SplashPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new OnboardingPresenter());
        // Writes go through Locator.CurrentMutable, while presenters read their own services back
        // through Locator.Current. Both must refer to the same resolver for a registered presenter
        // to find what it needs.
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new MainPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new WebPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new PrivacyPolicyPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new LoginPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new IdentityPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new HomePresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new MoreOptionsPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new SettingsPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new NewsListPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new NewDetailPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new TaxesListPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new MyAppointmentsPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new EditDataPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new MantenimentPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new VersionPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new CSVPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new MyDataPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new SearchDebtsManuallyPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new OfficeFinderPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new PDFPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new PayPresenter());
        // No using directive is named after this class. It compiles, so the class is declared in
        // one of the namespaces imported above.
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new PayManualModePresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new PayModePresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new PayConfirmationPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new PayDebtDetailPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new PayMultipleDetailsPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new OfficeDetailPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new DocumentsPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new HelpPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new MakeAppointmentPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new DebtsListPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new CurrentAccountPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new NoInternetPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new EditDataConfirmationPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new Telephone012Presenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new AppointmentDetailPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new WebPaymentPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new ScanCodeHelpPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new ExternalWebPresenter());
        // When this lambda runs, the presenter's constructor immediately resolves
        // GetConfigUseCase, DownloaFileUseCase and ICrashlyticsService. Those must already be
        // registered by then.
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new WebXatbotPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new TaxesFiledHeaderListPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new TaxesFiledDetailPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new CertificatesPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new CertificateDetailPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new SimulatorsPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new ContactDataPresenter());
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new DigitalCertificatesPresenter());
        // IncomeTaxPresenter also has no using of its own name; it is found through one of the
        // imported namespaces.
        ServiceLocator.DependencyResolverMixins.Register(ServiceLocator.Locator.CurrentMutable, () =>
            new IncomeTaxPresenter());
    }
}
