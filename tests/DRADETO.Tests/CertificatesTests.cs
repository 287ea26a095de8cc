/*
 * Tests debt certificates and installed digital certificates through their presenters. Debt
 * certificates come from the stub back end: the list screen picks a type and language, and the
 * navigator hands them to the detail screen, which loads, opens and emails the document. Digital
 * certificates use a Device double registered for the certificate, biometric and file-picker
 * services, whose picked path doubles as the certificate's serial. The tests find their own
 * certificate by that serial.
 */
using System.Text;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Certificates;
using DRADETO.Domain.Model.DigitalCertificates;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.CertificateDetail;
using DRADETO.Presentation.UI.Features.Certificates;
using DRADETO.Presentation.UI.Features.DigitalCertificates;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class CertificatesTests
{
    [Fact]
    public void Debt_certificate_of_the_type_and_language_chosen_is_opened_and_emailed()
    {
        Screens.SignIn("00000000T");
        var session = Locator.Current.GetService<AppSession>();
        var language = session.Language;
        // The session language is switched to Spanish only while the two lists load, then restored
        // right after they arrive, before the asserts.
        session.Language = "es";
        var (certificates, view, nav) = Screens.Open<CertificatesPresenter, CertificatesUI, ICertificatesNavigator>();
        certificates.OnCreate();
        var types = (List<CertificateType>)view.WaitFor("SetCertificateTypes")[0];
        var languages = (List<CertificateLanguage>)view.WaitFor("SetCertificateLanguages")[0];
        session.Language = language;
        Assert.Contains(types, t => t.Id == "CCO" && t.Label == "Certificado de estar al corriente de pago");
        Assert.Contains(languages, l => l.Id == "ES" && l.Label == "Castellano");
        certificates.GoToCertificateDetail("CCO", "ES");
        // The type and language the navigator receives are passed to the detail screen unchanged.
        var chosen = nav.WaitFor("GoToCertificateDetail");

        var (detail, detailView, detailNav) = Screens.Open<CertificateDetailPresenter, CertificateDetailUI, ICertificateDetailNavigator>();
        detail.SetData((string)chosen[0], (string)chosen[1]);
        detail.OnCreate();
        var certificate = (CertificateDetail)detailView.WaitFor("SetCertificateDetail")[0];
        Assert.Equal((529.97, 0), (certificate.ImportTotal, certificate.Resposta));
        Assert.Contains("(Certificado de estar al corriente de pago)", Screens.PdfText(certificate.Document));
        detail.OpenDocument(certificate.Document);
        Assert.Equal(certificate.Document, detailNav.WaitFor("OpenDocument")[0]);
        // The CSV of the loaded certificate is what gets mailed, and success is seen as the
        // email-sent dialog.
        detail.SendDocument("marta.puig@example.cat", new List<string> { certificate.Csv });
        detailView.Last("ShowDialog", a => (string)a[0] == "EditDataConfirmation.EmailSendTitle.Text");
    }

    [Theory]
    [InlineData("marta.puig", "MakeAppointment.StepDataForm.FormatError.Text")]
    [InlineData("marta.puig@example.cat", "ERROR.API.NotFound.Description")]
    public void Certificate_e_mail_is_refused_for_a_bad_address_or_a_document_not_owned(string email, string message)
    {
        Screens.SignIn("00000000T");
        var (detail, view, _) = Screens.Open<CertificateDetailPresenter, CertificateDetailUI, ICertificateDetailNavigator>();
        // The presenter is used without OnCreate; a malformed address is refused with the format
        // message, while a well-formed one reaches the back end, which answers not found for this
        // CSV.
        detail.SendDocument(email, new List<string> { "CSV0000000000000000" });
        Assert.Equal(message, view.WaitFor("ShowDialog")[1]);
    }

    private class Device : ICertificatesService, IBiometricService, IFilePickerService
    {
        public string File;
        /// <summary>
        /// The file's bytes are its path in UTF-8, so GetCertInfo turns them back into the path and
        /// uses it as the SerialNumber.
        /// </summary>
        public byte[] GetFileFromPath(string path) => Encoding.UTF8.GetBytes(path);
        /// <summary>
        /// Any passphrase other than "1234" gives null, and a path containing "empresa" marks the
        /// certificate as a company's.
        /// </summary>
        public Task<CertInfo> GetCertInfo(byte[] bytes, string passphrase) => Task.FromResult(passphrase != "1234" ? null : new CertInfo
        {
            SerialNumber = Encoding.UTF8.GetString(bytes), Name = "ANNA ROVIRA", EndDate = DateTime.Today.AddYears(2), IsCompany = Encoding.UTF8.GetString(bytes).Contains("empresa")
        });
        public AuthObject GetCertificateObjectToLogin(CertInfo certInfo, string passphrase) => new();
        public BiometryType GetBiometryTypeAvailable() => BiometryType.ALLOWED;
        public Task<BiometryAuthResult> AuthenticateAsync(string prompt) => Task.FromResult(BiometryAuthResult.BIOMETRY_SUCCESS);
        public Task<BiometryStorageResult> AddOrUpdateItemAsync<T>(string key, T data, string prompt) => Task.FromResult(BiometryStorageResult.Success);
        /// <summary>
        /// Storage reads succeed but return default(T).
        /// </summary>
        public Task<Tuple<BiometryStorageResult, T>> GetItemAsync<T>(string key, string prompt) => Task.FromResult(Tuple.Create(BiometryStorageResult.Success, default(T)));
        public void DeleteItem(string key) { }
        public bool ContainsItem(string key) => true;
        public void SetController(object controller) { }
        public Task<string> PickFileAsync() => Task.FromResult(File);
    }

    private static (DigitalCertificatesPresenter, Recorder) OpenDigitalCertificates(string file, bool accept)
    {
        var device = new Device { File = file };
        // The same Device instance backs all three service interfaces in the locator.
        Locator.CurrentMutable.RegisterConstant<ICertificatesService>(device);
        Locator.CurrentMutable.RegisterConstant<IBiometricService>(device);
        Locator.CurrentMutable.RegisterConstant<IFilePickerService>(device);
        var (certificates, view, _) = Screens.Open<DigitalCertificatesPresenter, DigitalCertificatesUI, IDigitalCertificatesNavigator>();
        view.Accept = accept;
        return (certificates, view);
    }

    /// <summary>
    /// False for any first argument that is not a CertInfo sequence, as well as for a list without
    /// the serial.
    /// </summary>
    private static bool Lists(object[] args, string serial) => args[0] is IEnumerable<CertInfo> list && list.Any(c => c.SerialNumber == serial);

    [Fact]
    public async Task Digital_certificate_picked_is_installed_listed_and_deleted()
    {
        // The GUID makes the path, and so the serial, unique to this run.
        var file = $"/sdcard/Download/anna-rovira-{Guid.NewGuid():N}.p12";
        var (certificates, view) = OpenDigitalCertificates(file, true);
        certificates.OnCreate();
        view.WaitFor("SetCertificates");
        certificates.AddCertificateClicked();
        // Waits for the picked file's bytes to reach the password screen, then hands them back
        // with the accepted password.
        var bytes = (byte[])view.WaitFor("ShowPasswordScreen")[0];
        await certificates.GetCertificate(bytes, "1234");
        var listed = view.Last("SetCertificates", a => Lists(a, file));
        var certificate = ((IEnumerable<CertInfo>)listed[0]).Single(c => c.SerialNumber == file);
        Assert.Equal("ANNA ROVIRA", certificate.Name);

        // Clearing the recorded calls stops the first list, recorded before the install, from
        // satisfying the check that the certificate is gone.
        view.Calls.Clear();
        certificates.DeleteCertificateClicked(certificate);
        view.Last("SetCertificates", a => !Lists(a, file));
    }

    [Theory]
    [InlineData("0000", false, "ShowExitDialog")]
    [InlineData("1234", true, "ShowNoSupportedCertificateErrorDialog")]
    [InlineData("1234", false, "ShowInstallationErrorDialog")]
    public async Task Digital_certificate_is_refused_for_a_wrong_password_a_company_or_one_already_installed(string password, bool company, string dialog)
    {
        var file = $"/sdcard/{(company ? "empresa" : "persona")}-{Guid.NewGuid():N}.p12";
        // Every row first adds a certificate with the same serial, so the right-password person
        // row fails as already installed. Row 1 fails on the wrong password, which yields null,
        // and row 2 on a company certificate.
        await Locator.Current.GetService<AddDigitalCertificatesUseCase>().Execute(new CertInfo { SerialNumber = file });
        var (certificates, view) = OpenDigitalCertificates(file, false);
        await certificates.GetCertificate(Encoding.UTF8.GetBytes(file), password);
        view.WaitFor(dialog);
        // The refusal must come only through its own dialog, never the generic one.
        Assert.False(view.Called("ShowDialog"));
    }
}
