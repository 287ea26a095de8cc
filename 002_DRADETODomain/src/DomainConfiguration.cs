/*
 * Builds the domain layer's dependency registry. Init gives the service locator one factory per
 * shared object: a messenger under the IMessenger interface, the AppSession object, and each
 * use-case class under its own concrete type. No factory runs inside Init. Each lambda is held by
 * the locator and invoked only when that type is requested, so construction and any constructor
 * side effects happen on first use. Callers elsewhere get these objects by asking the locator for
 * the exact registered type, so Init has to be called during startup before anything resolves
 * them.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.UseCase;
using Messenger;
using ServiceLocator;

namespace DRADETO.Domain
{
    /// <summary>
    /// The class is static and holds no fields. All registrations live in the locator rather than
    /// here, so this class keeps no state of its own.
    /// </summary>
    public static class DomainConfiguration
    {
        /// <summary>
        /// This is the single wiring entry point, taking no arguments and returning nothing. A
        /// missing registration is not reported here; it only shows up later, when some caller
        /// tries to resolve that type.
        /// </summary>
        public static void Init()
        {
            // The messenger is keyed by the interface IMessenger rather than by MessengerHub, so
            // consumers must request IMessenger. Swapping the implementation only means changing
            // this lambda.
            Locator.CurrentMutable.RegisterLazySingleton<IMessenger>(() => new MessengerHub());
            // AppSession goes through RegisterLazySingleton with a parameterless constructor, like
            // the use cases. It is the only AppSession registration in this method, and code
            // expecting use cases to share one session object relies on that.
            Locator.CurrentMutable.RegisterLazySingleton<AppSession>(() => new AppSession());
            // From here on, each use case is keyed by its own concrete class. None of the
            // factories runs during Init, so the order of these lines has no effect on the order
            // in which objects are constructed.
            Locator.CurrentMutable.RegisterLazySingleton<GetNewsUseCase>(() => new GetNewsUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<SimulateLoginUseCase>(() => new SimulateLoginUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<ImageCacheUseCase>(() => new ImageCacheUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetTaxesUseCase>(() => new GetTaxesUseCase());            
            Locator.CurrentMutable.RegisterLazySingleton<GetUserUseCase>(() => new GetUserUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetMunicipalityUseCase>(() => new GetMunicipalityUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetProvinceUseCase>(() => new GetProvinceUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetZipCodeUseCase>(() => new GetZipCodeUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetCountriesUseCase>(() => new GetCountriesUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetNumTypesUseCase>(() => new GetNumTypesUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetRoadTypesUseCase>(() => new GetRoadTypesUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetMyDataUseCase>(() => new GetMyDataUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetCSVUseCase>(() => new GetCSVUseCase());
            // The key is the type exactly as declared, DownloaFileUseCase, and callers must
            // request that same name to get this factory.
            Locator.CurrentMutable.RegisterLazySingleton<DownloaFileUseCase>(() => new DownloaFileUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetOfficesUseCase>(() => new GetOfficesUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetOfficesByProcedureUseCase>(() => new GetOfficesByProcedureUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetMaxDistanceOfficeUseCase>(() => new GetMaxDistanceOfficeUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetDebtsUseCase>(() => new GetDebtsUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetDebtDocumentsUseCase>(() => new GetDebtDocumentsUseCase());
            // Each factory calls a parameterless constructor. If a use case's constructor gains
            // parameters, its lambda here must supply those arguments, or this line stops
            // compiling.
            Locator.CurrentMutable.RegisterLazySingleton<GetAppointmentDaysUseCase>(() => new GetAppointmentDaysUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetAppointmentHoursUseCase>(() => new GetAppointmentHoursUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetNewAppointmentRequestDataUseCase>(() => new GetNewAppointmentRequestDataUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetAppointmentsUseCase>(() => new GetAppointmentsUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetConfigUseCase>(() => new GetConfigUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetElectronicNotificationUseCase>(() => new GetElectronicNotificationUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetNormalizedAddressUseCase>(() => new GetNormalizedAddressUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetProcessedInfoUseCase>(() => new GetProcessedInfoUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<SendEmailAddressUseCase>(() => new SendEmailAddressUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetProofUseCase>(() => new GetProofUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<SaveDocumentUseCase>(() => new SaveDocumentUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetDocumentsUseCase>(() => new GetDocumentsUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<DeleteDocumentUseCase>(() => new DeleteDocumentUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetAppointmentDetailUseCase>(() => new GetAppointmentDetailUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetAppointmentQRUseCase>(() => new GetAppointmentQRUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<CancelAppointmentUseCase>(() => new CancelAppointmentUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<MakeAppointmentUseCase>(() => new MakeAppointmentUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetPaymentLetterUseCase>(() => new GetPaymentLetterUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<CreateProcedureUseCase>(() => new CreateProcedureUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetPaymentMethodsUseCase>(() => new GetPaymentMethodsUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetAccountHoldersUseCase>(() => new GetAccountHoldersUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<PayWithAccountUseCase>(() => new PayWithAccountUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetPaymentStateUseCase>(() => new GetPaymentStateUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetCardPayUrlUseCase>(() => new GetCardPayUrlUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetBizumPayUrlUseCase>(() => new GetBizumPayUrlUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<CreateProcedureFromDebtsUseCase>(() => new CreateProcedureFromDebtsUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<StartPaymentUseCase>(() => new StartPaymentUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<CancelPaymentUseCase>(() => new CancelPaymentUseCase());
            // These objects are created on first request rather than here, like every entry. Any
            // work their constructors do therefore happens when some caller first resolves them,
            // not at startup.
            Locator.CurrentMutable.RegisterLazySingleton<GetLiteralsUseCase>(() => new GetLiteralsUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetLocalConfigUseCase>(() => new GetLocalConfigUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetMenuOptionsUseCase>(() => new GetMenuOptionsUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetTaxesFiledUseCase>(() => new GetTaxesFiledUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetTaxesFiledHeaderUseCase>(() => new GetTaxesFiledHeaderUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetTaxFiledDetailUseCase>(() => new GetTaxFiledDetailUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetTaxesDetailDocumentUseCase>(() => new GetTaxesDetailDocumentUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetCertificateTypesUseCase>(() => new GetCertificateTypesUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetCertificateLanguagesUseCase>(() => new GetCertificateLanguagesUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetCertificateDetailUseCase>(() => new GetCertificateDetailUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetContactDataPopupUseCase>(() => new GetContactDataPopupUseCase());
            // This is registered under its declared name,
            // GetContactDataCheckElectronicNotifcationsUseCase, which callers must match exactly
            // when resolving it.
            Locator.CurrentMutable.RegisterLazySingleton<GetContactDataCheckElectronicNotifcationsUseCase>(() => new GetContactDataCheckElectronicNotifcationsUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetContactDataCheckNoticesUseCase>(() => new GetContactDataCheckNoticesUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<SubmitContactDataUseCase>(() => new SubmitContactDataUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetAppointmentNotaryUseCase>(() => new GetAppointmentNotaryUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<SendEmailDocumentsUseCase>(() => new SendEmailDocumentsUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetAppointmentDocumentUseCase>(() => new GetAppointmentDocumentUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<AddDigitalCertificatesUseCase>(() => new AddDigitalCertificatesUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<GetDigitalCertificatesUseCase>(() => new GetDigitalCertificatesUseCase());
            Locator.CurrentMutable.RegisterLazySingleton<DeleteDigitalCertificateUseCase>(() => new DeleteDigitalCertificateUseCase());
            // LogoutUseCase ends the list. Adding a new use case means adding one more line in
            // this same form, because a type with no registration in Init cannot be obtained
            // through this wiring.
            Locator.CurrentMutable.RegisterLazySingleton<LogoutUseCase>(() => new LogoutUseCase());
        }
    }
}
