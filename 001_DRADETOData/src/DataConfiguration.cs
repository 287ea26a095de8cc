/*
 * Reads the endpoint configuration from a JSON resource embedded in this assembly and copies it
 * into two static holders. It then sets process-wide JSON defaults and registers each data
 * repository and the SQLite services with the locator. DataConfiguration.Init must run at startup
 * before any repository method is called. Those methods build their request URLs at call time by
 * joining the static Endpoint set here with a relative path template from DataConstants. Init
 * hands the locator factories, not instances.
 */
using System;
using System.IO;
using System.Reflection;
using DRADETO.Data.Repository;
using DRADETO.Domain;
using DRADETO.Domain.Repository;
using DRADETO.Domain.Services;
using Newtonsoft.Json;
using ServiceLocator;
using System.Collections.Generic;

namespace DRADETO.Data
{
    public class DataConfiguration
    {
        /// <summary>
        /// Runs three steps in a fixed order: read the configuration, set the JSON defaults, then
        /// register the factories. A second call rereads the resource and repeats every
        /// registration; what a repeated registration does depends on the locator.
        /// </summary>
        public static void Init()
        {
            // Takes the assembly that contains DataConfiguration, so the resource has to be
            // embedded in this data project, not in the app project that calls Init.
            var assembly = typeof(DataConfiguration).GetTypeInfo().Assembly;

            // The resource name must match the manifest name exactly. If no such resource exists,
            // GetManifestResourceStream returns null and the StreamReader constructor below throws
            // ArgumentNullException, so a missing or renamed resource makes Init fail at startup.
            Stream stream = assembly.GetManifestResourceStream("EndpointConfig.json");
            // Disposing the reader also disposes the resource stream.
            using (var reader = new StreamReader(stream))
            {
                string jsonString = reader.ReadToEnd();
                // The JSON must be one flat object whose values are strings. Each key below is
                // read with the dictionary indexer, so a missing key throws KeyNotFoundException.
                // Init then stops partway: the earlier constants stay set, and the later
                // constants, the JSON defaults and all registrations are skipped. Keys that are
                // never read are ignored.
                Dictionary<string, string> configuration = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonString);
                // Every repository prepends this base to a path that starts with a slash. For
                // example, the base plus "/cita-previa/mobil/v1/temes" gives the full URL, so a
                // base ending in a slash would produce a double slash.
                DataConstants.Endpoint = configuration["EndPoint"];
                DataConstants.EndpointSimulate = configuration["EndPointSimulate"];
                DataConstants.NewsUrl = configuration["NewsUrl"];
                // From here the values go to DomainConstants, which is defined outside this file.
                DomainConstants.IdentityUrl = configuration["IdentityUrl"];
                DomainConstants.IdentitySimulateUrl = configuration["IdentitySimulateUrl"];
                DomainConstants.HelpFaqsUrl = configuration["HelpFaqsUrl"];
                DomainConstants.HelpConsultFormUrl = configuration["HelpConsultFormUrl"];
                DomainConstants.HelpIncidenceUrlCA = configuration["HelpIncidenceUrlCA"];
                DomainConstants.HelpIncidenceUrlES = configuration["HelpIncidenceUrlES"];
                DomainConstants.HelpCallUrl = configuration["HelpCallUrl"];
                DomainConstants.CalvolorBaseUrl = configuration["CalvolorBaseUrl"];
                DomainConstants.Enviroment = configuration["Enviroment"];
                DomainConstants.PayRedirectUrl = configuration["PayRedirectUrl"];
                DomainConstants.ElectronicChannelUrlCA = configuration["ElectronicChannelUrlCA"];
                DomainConstants.ElectronicChannelUrlES = configuration["ElectronicChannelUrlES"];
                // Several JSON keys differ from the properties they fill: these Taxes keys have no
                // Url suffix, and the key LogoutUrl fills LogoutURL. When editing the JSON, follow
                // the key strings, not the property names.
                DomainConstants.TaxesCO2InfoUrl = configuration["TaxesCO2Info"];
                DomainConstants.TaxesCO2SimulatedUrl = configuration["TaxesCO2Simulated"];
                DomainConstants.TaxesType620InfoUrl = configuration["TaxesType620Info"];
                DomainConstants.TaxesType620LoggedUrl = configuration["TaxesType620Logged"];
                DomainConstants.TaxesType620NotLoggedUrl = configuration["TaxesType620NotLogged"];
                DomainConstants.TaxesType620SimulatedUrl = configuration["TaxesType620Simulated"];
                DomainConstants.PiwikProUrl = configuration["PiwikProUrl"];
                DomainConstants.XatbotCO2UrlCA = configuration["XatbotCO2UrlCA"];
                DomainConstants.XatbotCO2UrlES = configuration["XatbotCO2UrlES"];
                DomainConstants.FitxaNotarialUrlCA = configuration["FitxaNotarialUrlCA"];
                DomainConstants.FitxaNotarialUrlES = configuration["FitxaNotarialUrlES"];
                DomainConstants.LogoutURL = configuration["LogoutUrl"];
            }

            // Replaces the global default settings for every later JsonConvert call that does not
            // pass its own settings. With DateParseHandling.None, strings that look like dates
            // stay strings instead of being turned into DateTime. The configuration read above ran
            // before this line and did not use these settings.
            JsonConvert.DefaultSettings = () => new JsonSerializerSettings
            {
                DateParseHandling = DateParseHandling.None
            };

            // Aqui hago el registro de los repositories
            Func<INewsRepository> _newsRepositoryFactory = () => new NewsRepository();
            // Each factory variable is typed as the interface, so the registration receives a Func
            // of that interface type, which is the type code resolves later. Each call to the
            // lambda creates a new concrete repository with no arguments.
            Locator.CurrentMutable.RegisterLazySingleton(_newsRepositoryFactory);

            Func<ISimulateRepository> _simulateRepositoryFactory = () => new SimulateRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_simulateRepositoryFactory);

            Func<ILogoutRepository> _logoutRepositoryFactory = () => new LogoutRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_logoutRepositoryFactory);

            Func<IImagesRepository> _imagesRepositoryFactory = () => new ImagesRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_imagesRepositoryFactory);

            Func<IMasterDataRepository> _masterDataRepository = () => new MasterDataRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_masterDataRepository);

            Func<IMyDataRepository> _myDataRepository = () => new MyDataRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_myDataRepository);

            Func<ICSVRepository> _csvRepository = () => new CSVRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_csvRepository);

            Func<IFileRepository> _fileRepository = () => new FileRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_fileRepository);

            Func<IOfficesRepository> _officesRepository = () => new OfficesRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_officesRepository);

            Func<IAppointmentRepository> _appointmentRepository = () => new AppointmentRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_appointmentRepository);

            Func<IDebtsRepository> _debtsRepository = () => new DebtsRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_debtsRepository);

            Func<IConfigRepository> _configRepository = () => new ConfigRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_configRepository);

            Func<IElectronicNotificationRepository> _electronicNotificationRepository = () => new ElectronicNotificationRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_electronicNotificationRepository);

            Func<IEditDataRepository> _editDataRepository = () => new EditDataRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_editDataRepository);

            Func<IDocumentRepository> _documentRepository = () => new DocumentRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_documentRepository);

            Func<IPaymentsRepository> _paymentsRepository = () => new PaymentsRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_paymentsRepository);

            Func<ITaxesRepository> _taxesRepository = () => new TaxesRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_taxesRepository);

            Func<IContactDataRepository> _contactDataRepository = () => new ContactDataRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_contactDataRepository);

            Func<ICertificatesRepository> _certificatesRepository = () => new CertificatesRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_certificatesRepository);

            // Aqui hago el registro de los services
            Func<ISQLite> _sqliteService = () => new SQLiteService();
            // The SQLite service and the SQLite repository are registered as two separate entries.
            // The repository class sits in the Repository.SQLite sub-namespace, hence the partly
            // qualified name.
            Locator.CurrentMutable.RegisterLazySingleton(_sqliteService);

            Func<ISQLiteRepository> _sqliteRepository = () => new Repository.SQLite.SQLiteRepository();
            Locator.CurrentMutable.RegisterLazySingleton(_sqliteRepository);
        }
    }

    /// <summary>
    /// Holds what the repositories read: writable base URLs that Init fills, and relative path
    /// templates. string.Format fills the {0}, {1} placeholders and inserts values exactly as
    /// given, with no URL escaping. Callers must therefore pass values that are already valid in a
    /// path or query.
    /// </summary>
    public static class DataConstants
    {
        /// <summary>
        /// Const values are copied into every assembly that uses them at compile time, so changing
        /// XapiKey or SendAnalytics needs those assemblies rebuilt. The static fields below are
        /// read at run time instead.
        /// </summary>
        public const string XapiKey = "";
        /// <summary>
        /// Holds its initial value until Init assigns it from the configuration.
        /// </summary>
        public static string Endpoint = "";
        public static string EndpointSimulate = "";
        public static string NewsUrl = "";
        public const bool SendAnalytics = true;

        public static readonly string CountriesURL = "/dades-referencia/mobil/paisos";
        public static readonly string NumTypesURL = "/dades-referencia/mobil/tipus-numeracio";
        public static readonly string RoadTypesURL = "/dades-referencia/mobil/tipus-via";
        /// <summary>
        /// {0} takes the province id; for example, Format with "7" gives
        /// "/dades-referencia/provinci/7/municipi".
        /// </summary>
        public static readonly string MunicipalityURL = "/dades-referencia/provinci/{0}/municipi";
        public static readonly string ProvincesURL = "/dades-referencia/paisos/{0}/provinci";
        public static readonly string ZipCodeURL = "/dades-referencia/municipi/{0}/codi-postal";

        public static readonly string TaxesStatusURL = "/dades-referencia/estat-presentacio";
        public static readonly string TaxesPeriodsURL = "/dades-referencia/periode";
        public static readonly string TaxesOfficesURL = "/dades-referencia/oficina";
        public static readonly string TaxesDefinitionURL = "/dades-referencia/impost";
        /// <summary>
        /// This template already has a query string, so any extra parameter must be appended with
        /// &amp; and not ?.
        /// </summary>
        public static readonly string TaxesFiledResumeURL = "/area-privada/meva-situacio/total-impostos?periodo={0}";
        public static readonly string TaxesFiledHeaderURL = "/area-privada/mobil/meva-situacio/imposts";
        public static readonly string TaxesFiledDetailURL = "/area-privada/mobil/meva-situacio/autoliquidacio/{0}";
        public static readonly string TaxesFiledDetailDocumentURL = "/documents/v2/{0}";

        public static readonly string AppointmentOfficesURL = "/cita-previa/mobil/v1/oficines/{0}";
        /// <summary>
        /// Takes five placeholders in order: office, topic, type, year, month. GetAppointmentDays
        /// passes its arguments in that order, so ("7","2","1","Y","M") yields
        /// ".../oficines/7/temes/2/tipus/1/dies?any=Y&amp;mes=M".
        /// </summary>
        public static readonly string AppointmentDaysURL = "/cita-previa/mobil/v1/oficines/{0}/temes/{1}/tipus/{2}/dies?any={3}&mes={4}";
        public static readonly string AppointmentHoursURL = "/cita-previa/mobil/v1/oficines/{0}/temes/{1}/hores?dataDemanada={2}";
        public static readonly string AppointmentURL = "/cita-previa/mobil/v1/temes";
        public static readonly string MakeAppointmentURL = "/cita-previa/cita";
        public static readonly string MakeAppointmentNotaryList = "/cita-previa/notaris";
        public static readonly string AppointmentDocumentURL = "/cita-previa/mobil/v1/cita/{0}/justificant";
        public static readonly string AppointmentsListURL = "/secured/cita-previa/mobile/v1/llistat";
        /// <summary>
        /// Takes the same two placeholders as the next template, appointment id then document id.
        /// GetAppointmentDetail uses the /secured one below, through a session call.
        /// </summary>
        public static readonly string AppointmentDetailURL = "/cita-previa/mobil/v1/cita/{0}?idDocument={1}";
        public static readonly string AppointmentGetDetailURL = "/secured/cita-previa/mobile/v1/cita/{0}?idDocument={1}";
        public static readonly string AppointmentQRURL = "/cita-previa/mobil/v1/cita/{0}/qr";
        /// <summary>
        /// The same path as AppointmentQRURL without the /qr suffix; CancelAppointment sends a PUT
        /// to it.
        /// </summary>
        public static readonly string AppointmentCancelURL = "/cita-previa/mobil/v1/cita/{0}";

        public static readonly string NormalizedAddressURL = "/contribuent/mobil/v1/adreca"; //NO-SESSION
        public static readonly string TramitedAddressURL = "/contribuent/mobil/v1/adreca/tramitacio"; //SEND
        public static readonly string SendEmailAddressURL = "/contribuent/mobil/v1/adreca/tramitacio/enviament-correu/{0}"; //NO-SESSION

        public static readonly string GetSecuredProofDocumentURL = "/documents/mobil/v1/{0}"; //SESSION
        public static readonly string GetProofDocumentURL = "/documents/public/mobil/v1/{0}/propietari/{1}"; //NO-SESSION
        public static readonly string CSV_URL = "/documents/public/mobil/v1/csv/{0}"; //NO-SESSION

        public static readonly string ConfigUrl = "/gestio-continguts/mobil/versio";
        public static readonly string LiteralsUrl = "/gestio-continguts/mobil/literals";

        //COBRAMENT
        public static readonly string DebtsUrl = "/pagament-liquidacions/mobil/deutes-executiva";
        public static readonly string DebtDocumentsUrl = "/pagament-liquidacions/web/liquidacions/{0}/documents";
        public static readonly string ElectronicNotificationsURL = "/contribuent/mobil/v1/te-notificacio-electronica";
        public static readonly string UserInfoUrl = "/contribuent/user-info";
        public static readonly string OfficesURL = "/cita-previa/oficines";
        public static readonly string SimulateURL = "/seguretat-privat/login-simulat";
        public static readonly string PaymentLetterURL = "/pagament-liquidacions/public/mobil/carta-pagament";
        public static readonly string CreateProcedureURL = "/pagament-liquidacions/public/mobil/liquidacions";
        public static readonly string CreateProcedureFromDebtsURL = "/pagament-liquidacions/mobil/liquidacions";
        public static readonly string PaymentMethodsURL = "/pagaments/mobil/{0}/tipus-pagament";
        public static readonly string PaymentMethodsSecuredURL = "/secured/pagaments/mobil/{0}/tipus-pagament";
        public static readonly string GetHoldersURL = "/secured/pagaments/mobil/{0}/titulars";
        public static readonly string PayWithAccountURL = "/secured/pagaments/mobil/{0}";
        public static readonly string GetPaymentStateURL = "/pagament-liquidacions/public/mobil/liquidacions/{0}";
        public static readonly string CardPayURL = "/pagaments/mobil/onesait/{0}/url";
        public static readonly string BizumPayURL = "/pagaments/mobil/bizum/{0}/url";
        /// <summary>
        /// The same template as GetSecuredProofDocumentURL.
        /// </summary>
        public static readonly string GetReceiptURL = "/documents/mobil/v1/{0}";
        public static readonly string StartPagamentURL = "/pagaments/mobil/{0}/inici";
        public static readonly string CancelPagamentURL = "/pagaments/mobil/{0}/anullacio";

        //Certificats
        public static readonly string CertificateTypesURL = "/dades-referencia/tipus-certificat?language={0}";
        public static readonly string CertificateLanguagesURL = "/dades-referencia/idiomes?language={0}";
        public static readonly string CertificateDetailURL = "/contribuent/mobil/v1/certificate-deute";
        public static readonly string SendDocumentsEmailURL = "/documents/v2/correu-electronic";

        //Dades de contacte
        public static readonly string ContactDataPopupURL = "/contribuent/dades/te-popup/{0}";
        public static readonly string ContactDataCheckElectronicNotificationsURL = "/contribuent/mobil/v1/te-notificacio-electronica";
        public static readonly string ContactDataCheckNoticesURL = "/contribuent/mobil/v1/te-avis";
        public static readonly string ContactDataSubmitURL = "/contribuent/mobil/v1/dades/tramitacio";

        /// <summary>
        /// Static and writable, so a change made at run time is seen by any code that reads the
        /// field afterwards.
        /// </summary>
        public static TimeSpan ApiTimeout = TimeSpan.FromSeconds(60);

        public static double maxDistance = 60;
    }
}
