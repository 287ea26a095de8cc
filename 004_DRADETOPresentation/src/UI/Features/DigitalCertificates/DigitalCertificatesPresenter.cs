/*
 * Manages installed digital certificates and, when opened from login, lets the user pick one to
 * sign in with. To add one, a file is picked and its bytes go to the password screen. The
 * certificate is then parsed with the passphrase, which is stored in biometric storage under the
 * serial number before the certificate is saved and the list reloaded. Deleting needs confirmation
 * and biometric authentication. Selecting from login reads the passphrase back and completes the
 * awaiting TaskCompletionSource with an AuthObject; going back completes it with null. Each list
 * load first checks that biometry is usable.
 */
namespace DRADETO.Presentation.UI.Features.DigitalCertificates
{
    using DRADETO.Domain;
    using DRADETO.Domain.Localization;
    using DRADETO.Domain.Model.DigitalCertificates;
    using DRADETO.Domain.Model.Main;
    using DRADETO.Domain.Services;
    using DRADETO.Domain.UseCase;
    using DRADETO.Presentation.Navigation;
    using global::Presentation.UI.Base;
    using ServiceLocator;

    public class DigitalCertificatesPresenter : BasePresenter<DigitalCertificatesUI, IDigitalCertificatesNavigator>
    {
        /// <summary>
        /// Field initialisers run before either constructor body, so both services exist even with
        /// the parameterless constructor.
        /// </summary>
        private IBiometricService biometricService = Locator.Current.GetService<IBiometricService>();

        private ICertificatesService certificateService = Locator.Current.GetService<ICertificatesService>();

        /// <summary>
        /// Set only by the three-argument constructor and stays null otherwise, hence the ?. on
        /// each use except SelectedCertificate. That method reaches it only when fromLogin is true,
        /// which only the same constructor can set.
        /// </summary>
        private TaskCompletionSource<AuthObject> _taskCompletionSource;

        private readonly AddDigitalCertificatesUseCase addDigitalCertificatesUseCase;

        private readonly GetDigitalCertificatesUseCase getDigitalCertificatesUseCase;

        private readonly DeleteDigitalCertificateUseCase deleteDigitalCertificateUseCase;

        private bool fromLogin;

        private string previousViewKey;

        public DigitalCertificatesPresenter()
        {
            addDigitalCertificatesUseCase = Locator.Current.GetService<AddDigitalCertificatesUseCase>();
            getDigitalCertificatesUseCase = Locator.Current.GetService<GetDigitalCertificatesUseCase>();
            deleteDigitalCertificateUseCase = Locator.Current.GetService<DeleteDigitalCertificateUseCase>();
        }

        /// <summary>
        /// this() resolves the use cases before the login arguments are stored.
        /// </summary>
        public DigitalCertificatesPresenter(TaskCompletionSource<AuthObject> taskCompletionSource, bool fromLogin, string previousViewKey) : this()
        {
            _taskCompletionSource = taskCompletionSource;
            this.fromLogin = fromLogin;
            this.previousViewKey = previousViewKey;
        }

        public override void OnCreate()
        {
            base.OnCreate();
            View.SetFromLogin(fromLogin);
            View.SetPreviousViewKey(previousViewKey);

            // GetCertsAsync is synchronous. It returns without loading when biometry is
            // unavailable.
            GetCertsAsync();
        }

        public void BackClicked()
        {
            // Completing with null tells the awaiting login flow that no certificate was chosen.
            _taskCompletionSource?.SetResult(null);
            navigator.Close();
        }

        private async Task SaveCertificate(CertInfo certInfo)
        {
            View.ShowLoading();
            var taskResponse = await addDigitalCertificatesUseCase.Execute(certInfo);
            View.HideLoading();
            // A positive ErrorCode means installation failed.
            if(taskResponse.ErrorCode > 0)
            {
                View.ShowInstallationErrorDialog();
            }
            else
            {
                View.ShowDialog("DigitalCertificates.DialogInstallOK.Title", "DigitalCertificates.DialogInstallOK.Text", "DigitalCertificates.DialogInstallOK.ContinueBtn.Text", () =>
                {
                    // The list is reloaded only once the user confirms the success dialog.
                    GetCertsAsync();
                }, DomainConstants.DialogType.Success);
            }

        }

        public void AddCertificateClicked()
        {
            _ = AddCertificate();
        }

        private async Task AddCertificate()
        {
            IFilePickerService filePickerService = Locator.Current.GetService<IFilePickerService>();
            filePickerService.SetController(View);
            string filePath = await filePickerService.PickFileAsync();
            byte[] file = certificateService.GetFileFromPath(filePath);
            // When GetFileFromPath returns null, nothing further happens and no dialog is shown.
            if (file != null)
            {
                View.ShowPasswordScreen(file);
            }
        }

        public async Task GetCertificate(byte[] file, string passphrase)
        {
            View.ShowLoading();
            var certInfo = await certificateService.GetCertInfo(file, passphrase);
            View.HideLoading();
            // A null result is treated as a wrong passphrase, and Retry reopens the password
            // screen with the same file bytes.
            if (certInfo != null)
            {
                // Company certificates are rejected before anything is stored.
                if (!certInfo.IsCompany)
                {
                    // The passphrase is stored under the certificate's serial number.
                    // SelectedCertificate reads it back and DeleteCertificate removes it by the
                    // same key.
                    var resutBiometry = await biometricService.AddOrUpdateItemAsync<string>(certInfo.SerialNumber, passphrase, LocalizationExtension.GetLocalizedString("DigitalCertificates.BiometricTitle.Installation"));
                    if (resutBiometry == BiometryStorageResult.Success)
                    {
                        // Not awaited: GetCertificate finishes while the save and its dialogs are
                        // still running.
                        SaveCertificate(certInfo);
                    }
                    else
                    {
                        View.ShowInstallationErrorDialog();
                    }
                }
                else
                {
                    View.ShowNoSupportedCertificateErrorDialog();
                }
               
            }
            else
            {
                View.ShowExitDialog("DigitalCertificates.IncorrectPassword.Title", "DigitalCertificates.IncorrectPassword.Text", "DigitalCertificates.IncorrectPassword.RetryBtn.Text", "DigitalCertificates.IncorrectPassword.CancelBtn.Text", () =>
                {
                    View.ShowPasswordScreen(file);
                }, DomainConstants.DialogType.Error, true);
            }
        }

        public void DeleteCertificateClicked(CertInfo certInfo)
        {
            View.ShowExitDialog("DigitalCertificates.DeleteCertificate.Title", "DigitalCertificates.DeleteCertificate.Text", "DigitalCertificates.DeleteCertificate.DeleteBtn.Text", "DigitalCertificates.DeleteCertificate.CancelBtn.Text", () =>
            {
                _ = DeleteCertificate(certInfo);
            }, DomainConstants.DialogType.Warning, true);
        }

        private async Task DeleteCertificate(CertInfo certInfo)
        {
            string titleAuth = LocalizationExtension.GetLocalizedString("DigitalCertificates.DeleteCertificate.Title");
            // Deletion needs successful biometric authentication. Any other result shows the
            // delete-error dialog and changes nothing.
            var resultAuth = await biometricService.AuthenticateAsync(titleAuth);
            if (resultAuth == BiometryAuthResult.BIOMETRY_SUCCESS)
            {
                // The stored passphrase is removed first, then the certificate record through the
                // use case.
                biometricService.DeleteItem(certInfo.SerialNumber);
                var result = deleteDigitalCertificateUseCase.Execute(certInfo);
                if(result.ErrorCode > 0)
                {
                    View.ShowDialog("DigitalCertificates.DeleteError.Title.Text", "DigitalCertificates.DeleteError.Text", "Dialog.OkButton.Text", null);
                }
                else
                {
                    GetCertsAsync();
                }
            }
            else
            {
                View.ShowDialog("DigitalCertificates.DeleteError.Title.Text", "DigitalCertificates.DeleteError.Text", "Dialog.OkButton.Text", null);
            }
        }

        public void OpenMoreInfoWeb()
        {
            var title = "Webview.Dialog.Title.Text";
            var message = "Webview.Dialog.Description.Text";
            var acceptButton = "Webview.Dialog.Continue.Text";
            var cancelButton = "Webview.Dialog.Cancel.Text";
            // Picks the ca page when LanguageCA is selected and the es page otherwise.
            var url = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ?
                      "https://tax-agency.example/ca/utilitats/identificacio-digital" :
                      "https://tax-agency.example/es/utilitats/identificacio-digital";
            // The browser opens only if the user accepts the warning dialog.
            View.ShowExitDialog(title, message, acceptButton, cancelButton, () =>
            {
                OpenBrowser(url);
            }, DomainConstants.DialogType.Warning, false);
        }

        public async Task SelectedCertificate(CertInfo certInfo)
        {
            // Outside the login flow, selecting a certificate does nothing.
            if (fromLogin)
            {
                string title = LocalizationExtension.GetLocalizedString("DigitalCertificates.BiometricTitle.Recovery");
                var resultBiometric = await biometricService.GetItemAsync<string>(certInfo.SerialNumber, title);
                if (resultBiometric.Item1 == BiometryStorageResult.Success)
                {
                    // Expiry is checked against local time after the passphrase is read. An
                    // expired certificate shows the error dialog and the screen stays open.
                    if (certInfo.EndDate < DateTime.Now)
                    {
                        View.ShowCerticateErrorDialog();
                        return;
                    }

                    AuthObject authObject = certificateService.GetCertificateObjectToLogin(certInfo, resultBiometric.Item2);
                    // Item2 is the passphrase read from biometric storage. It is combined with the
                    // certificate to build the login object.
                    _taskCompletionSource.SetResult(authObject);
                }
                else
                {
                    View.ShowCerticateErrorDialog();
                    return;
                }
                // Reached only on success; both error paths return earlier and leave the screen
                // open.
                navigator.Close();
            }
        }

        private void OpenBrowser(string url)
        {
            navigator.OpenBrowser(url);
        }

        /// <summary>
        /// Only ALLOWED returns true. NONE and NOT_ENROLLED show dialogs whose callbacks leave the
        /// login flow and complete the source with null, and any other value returns false
        /// silently.
        /// </summary>
        private bool CheckBiometryAvailability()
        {
            View.ShowLoading();
            var result = biometricService.GetBiometryTypeAvailable();
            View.HideLoading();
            switch (result)
            {
                case BiometryType.NONE:
                    View.ShowNoBiometryErrorDialog(()=>
                    {
                        navigator.GoBackFromLogin();
                        _taskCompletionSource?.SetResult(null);
                    });
                    return false;
                case BiometryType.NOT_ENROLLED:
                    // The lambda is async but awaits nothing, so its body runs synchronously.
                    View.ShowNoEnrolledErrorDialog(async ()=>
                    {
                        navigator.GoBackFromLogin();
                        _taskCompletionSource?.SetResult(null);
                    });
                    return false;
                case BiometryType.ALLOWED:
                    return true;
                default:
                    return false;
            }
        }

        public void GetCertsAsync()
        {
            if (!CheckBiometryAvailability())
            {
                return;
            }

            View.ShowLoading();
            var result = getDigitalCertificatesUseCase.Execute();
            View.HideLoading();
            if (result.ErrorCode > 0)
            {
                View.ShowDialog(result.TitleMessage, result.Message, "Dialog.OkButton.Text");
                return;
            }
            View.SetCertificates(result.Data);
        }

        public void RetryOnErrorDialogClicked()
        {
            // Reloads the list, which repeats the biometry check, then opens the file picker
            // again.
            GetCertsAsync();
            AddCertificateClicked();
        }
    }


}
