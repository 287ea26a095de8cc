/*
 * Shared values that the rest of the app reads by name. They cover keys for saved settings, web
 * addresses in Catalan and Spanish pairs, analytics category and action names, date formats,
 * validation patterns, dialog kinds, link scheme prefixes and office identifiers. Constants and
 * readonly fields are fixed. The settable static properties are process-wide state: they start as
 * null, hold whatever was last assigned, and must be filled before any code reads them.
 */
namespace DRADETO.Domain
{
    /// <summary>
    /// Keys to implement application logic.
    /// </summary>
    public class DomainConstants
    {
        /// <summary>
        /// A const value of 50 is copied into each calling assembly at build time, so changing it
        /// needs those callers rebuilt.
        /// </summary>
        public const int MAX_NUMBER_NEWS = 50;

        /// <summary>
        /// The string values, not the field names, act as the keys, so editing a value makes
        /// lookups miss anything already saved under the old text.
        /// </summary>
        public const string FIRST_TIME = "FirstTime";
        public const string FIRST_TIME_PIWIK = "FirstTimePiwik";

        public const string SELECTED_LANGUAGE = "SelectedLanguage";
        public const string DEVICE_LANGUAGE = "DeviceLanguage";

        public const string LITERALS_LAST_MODIFIED = "LiteralsLastModified";
        public const string STACK_DELETED = "StackDeleted";
        public const string PUSH_NOTIFICATION_STATE = "PushNotificationState";
        public const string PERMISSION_CHANGED_OUTSIDE_APP = "PermissionChangedOutsideApp";

        public const string NUMBER_LOGIN_TYPES = "3";
        public const string NUMBER_LOGIN_TYPES_RELEASE = "2";

        /// <summary>
        /// These settable statics start as null and are shared by the whole process, so one
        /// assignment replaces the value for every later reader.
        /// </summary>
        public static string IdentityUrl { get; set; }
        public static string IdentitySimulateUrl { get; set; }
        public static string HelpFaqsUrl { get; set; }
        public static string HelpConsultFormUrl { get; set; }
        public static string HelpIncidenceUrlES { get; set; }
        public static string HelpIncidenceUrlCA { get; set; }
        public static string HelpCallUrl { get; set; }

        public static string CalvolorBaseUrl { get; set; }
        public static string Enviroment { get; set; }

        /// <summary>
        /// URL de redireccio per al pagament de les liquidacions
        /// </summary>
        public static string PayRedirectUrl { get; set; }

        /// <summary>
        /// Catalan and Spanish addresses come in pairs with the same path, differing only in the
        /// language segment, so both entries must be kept in step.
        /// </summary>
        public const string PRIVACY_POLICY_URL_CAT = "https://taxagency.example/ca/atencio/app/app-privacitat/";
        public const string PRIVACY_POLICY_URL_ES = "https://taxagency.example/es/atencio/app/app-privacitat/";

        public const string CO2_SIMULATOR_URL_CAT = "https://taxagency.example/ca/tributs/impost-emissions-vehicles/simulador-emissions/";
        public const string CO2_SIMULATOR_URL_ES = "https://taxagency.example/es/tributs/impost-emissions-vehicles/simulador-emissions/";

        public const string ITP_SIMULATOR_URL_CAT = @"https://eservices.taxagency.example/ca/simuladors/valoracio-vehicles";
        public const string ITP_SIMULATOR_URL_ES = @"https://eservices.taxagency.example/es/simuladors/valoracio-vehicles";

        public const string GOODS_AND_AUCTIONS_URL_CAT = "https://taxagency.example/ca/gestions/executiva/subhastes/";
        public const string GOODS_AND_AUCTIONS_URL_ES = "https://taxagency.example/es/gestions/executiva/subhastes/";

        public const string XATBOT_URLS_DATA = "Xatbot_urls.json";

        public const string ALL_TAXES_URL_CAT = "https://taxagency.example/ca/tributs/nostres-tributs/";
        public const string ALL_TAXES_URL_ES = "https://taxagency.example/es/tributs/nostres-tributs/";

        public const string DEBT_FRACTION_URL_CAT = "https://taxagency.example/ca/gestions/ajornaments/";
        public const string DEBT_FRACTION_URL_ES = "https://taxagency.example/es/gestions/ajornaments/";

        public const string DIGITAL_CERTIFICATES_INFO_URL_CAT = "https://taxagency.example/ca/utilitats/identificacio-digital";
        public const string DIGITAL_CERTIFICATES_INFO_URL_ES = "https://taxagency.example/es/utilitats/identificacio-digital";

        /// <summary>
        /// URL Electronic Channel CA
        /// </summary>
        public static string ElectronicChannelUrlCA { get; set; }

        /// <summary>
        /// URL Electronic Channel ES
        /// </summary>
        public static string ElectronicChannelUrlES { get; set; }
        /// <summary>
        /// Declared static readonly rather than const, so callers read the value at run time
        /// instead of having it copied in at build time.
        /// </summary>
        public static readonly string PIWIK_SITE_ID_KEY = "PiwikSiteId";

        public static readonly string PIWIK_TAXES_CATEGORY = "Taxes";
        public static readonly string PIWIK_USER_DATA_ACTION_CATEGORY = "UserDataAction";
        public static readonly string PIWIK_BUTTON_CATEGORY = "Button";

        public static readonly string PIWIK_OPENED_ACTION = "Opened";
        public static readonly string PIWIK_CLICKED_ACTION = "Clicked";
        public static readonly string PIWIK_CHANGE_TO_ELECTRONIC_CHANNEL = "ElectronicChannel";

        public static string TaxesCO2InfoUrl { get; set; }
        public static string TaxesCO2SimulatedUrl { get; set; }
        public static string TaxesType620InfoUrl { get; set; }
        public static string TaxesType620LoggedUrl { get; set; }
        public static string TaxesType620NotLoggedUrl { get; set; }
        public static string TaxesType620SimulatedUrl { get; set; }

        public static string XatbotCO2UrlCA { get; set; }
        public static string XatbotCO2UrlES { get; set; }
        public static string FitxaNotarialUrlCA { get; set; }
        public static string FitxaNotarialUrlES { get; set; }
        public static string LogoutURL { get; set; }

        public static readonly int NUM_RETRYS_FOR_AVAILABLES_DAYS = 6;

        /// <summary>
        /// In .NET custom formats the slash stands for the culture's date separator, so output
        /// changes under a culture with a different separator. HH gives a 24-hour clock.
        /// </summary>
        public static readonly string DATE_TIME_FORMAT = "dd/MM/yyyy";
        public static readonly string DATE_TIME_WITH_HOUR_FORMAT = "dd/MM/yyyy HH:mm";

        public static readonly string DONATIONS_CODE = "DAV";

        /// <summary>
        /// Both patterns are anchored and accept either letter case. The first needs eight digits
        /// and then a letter; the second needs a letter, seven digits and a letter. Surrounding
        /// spaces make a value fail.
        /// </summary>
        public static readonly string DNI_REGEX = @"^([0-9]{8}[a-zA-Z])$";
        public static readonly string NIE_REGEX = @"^([a-zA-Z][0-9]{7}[a-zA-Z])$";
        /// <summary>
        /// The value must be exactly nine digits with a first digit from 1 to 9, so a leading zero,
        /// a country prefix, spaces or dashes all fail.
        /// </summary>
        public static readonly string PHONE_REGEX = @"^[1-9]{1}[0-9]{8}$";

        /// <summary>
        /// Members take implicit values from 0 in declared order, so inserting one in the middle
        /// renumbers every later member wherever the number rather than the name is kept or
        /// compared.
        /// </summary>
        public enum DialogType
        {
            Error,
            Info,
            Warning,
            Success,
            LoginErrorDialog,
            LoginInfoDialog,
            AppointmentErrorDialog,
            AppointmentNoIdentificationDialog,
            CancelAppointmentDialog,
            CreateAppointmentDialog,
            SaveDocumentDialog,
            IdentificationDialog,
            RemainderDialog,
            CodeNotFoundDialog,
            DuplicatedPaymentDialog,
            PaymentAsDepositDialog,
            LimitDatePaymentDialog,
            NifErrorPaymentDialog,
            PendingPaymentDialog,
            PaymentDoneDialog,
            Telephone012,
            AppointmenErrorDialog,
            LogoutInfoDialog,
            ScanDocumentDialog,
            SendDocumentDialog,
            DigitalCertificatesInstallationErrorDialog,
            DigitalCertificatesBiometricDoesNotExistDialog,
            DigitalCertificatesBiometricNotEnrolledDialog,
            DigitalCertificatesNoSupportedCertificateDialog,
            IncomeTaxNewDateDialog,
            // Kinds the Android screens name (their dialogs and BaseErrorDialog's header styles).
            Urgent, Attention, Explanation, TermsConditions, PurchaseCost, InfoPdf, AdditionalInfo,
            ProtectionRepaymentInfo, VideoAds, BrokenFeatureDialog, MaintenanceDialog, ExternalWeb,
            ExternalWebInfo, ExternalWebGuarantees, ExternalWebRequirements, ExternalWebDocumentation,
            ExternalWebPrivacyPolicy, ExternalWebContainerDeeplink, ExternalWebWaterPdf,
            ExternalWebElectricityPdf, ExternalWebCleaningPdf, ExternalWebGasPdf,
            ExternalWebEnergyResiKwh30LightPdf, ExternalWebEnergyResiTri20A30LightPdf, ExternalWebEnergyPdf,
            Alert, BASE_CAUTION, CustomDialog, CustomDialogButtonsVertical, DIALOG_BUTTON, Document, EMAIL,
            EXIT, EXTERNAL_URL_WARNING, GREEN, Link, Message, NORMAL_DIALOG, None, Remarked, Text,
            Type0, Type10, Type11, Type12, WEBVIEWCONFIRM, WHITE
        }

        /// <summary>
        /// These are plain static fields without readonly, so any code can reassign them and every
        /// later reader sees the new value.
        /// </summary>
        public static string DEBT_NO_PAGAT = "NO_PAGAT";

        public static string WEBVIEW_SCHEME_URL = "com.torvaria.dradeto://";
        public static string WEBVIEW_SCHEME_EXTERNAL_URL = "external://";

        /// <summary>
        /// The NAME values are text keys of the form Section.Item.Text rather than display text.
        /// </summary>
        public static readonly string CENTRAL_PHONE_OFFICE_ID = "P41";
        public static readonly string CENTRAL_VIDEO_OFFICE_ID = "P21";
        public static readonly string CENTRAL_PHONE_OFFICE_NAME = "MakeAppointment.PhoneOfficeName.Text";
        public static readonly string CENTRAL_VIDEO_OFFICE_NAME = "MakeAppointment.VideoOfficeName.Text";

        public static readonly string CLAVE_ANDROID_SCHEME_URL = "https://clavepin.page.link/open?qrcode=";
        public static readonly string CLAVE_ANDROID_SCHEME_URL_SECONDARY = "https://sede.agenciatributaria.gob.es/appclave/qrscan?qrcode=";
        public static string PiwikProUrl { get; set; }
        public static string MAP_SEARCH_HELPER = ", Catalunya";
    }
}
