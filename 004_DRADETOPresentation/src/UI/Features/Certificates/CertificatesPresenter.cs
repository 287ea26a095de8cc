/*
 * Loads the certificate types and languages for the session language and passes them to the view
 * as selectable lists. OnCreate reads the language from AppSession and starts both requests
 * without awaiting them, so they run at the same time. Each one shows and hides the loader on its
 * own. Each list gets a placeholder entry first, with Id "-1" and a localized label. The view's
 * selection is then forwarded to GoToCertificateDetail. External links go through a confirmation
 * dialog before the browser opens.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Certificates;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using ServiceLocator;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.Certificates
{
    /// <summary>
    /// Presenter to manage View Certificates and connection to BBDD.
    /// </summary>
    public class CertificatesPresenter : BasePresenter<CertificatesUI, ICertificatesNavigator>
    {
        /// <summary>
        /// Exposed as public readonly fields; they are assigned once from the service locator in
        /// the constructor.
        /// </summary>
        public readonly GetCertificateTypesUseCase getCertificateTypesUseCase;
        public readonly GetCertificateLanguagesUseCase getCertificateLanguagesUseCase;
        private string lang;

        /// <summary>
        /// Constructor method for Presenter.
        /// </summary>
        public CertificatesPresenter()
        {
            this.getCertificateTypesUseCase = Locator.Current.GetService<GetCertificateTypesUseCase>();
            this.getCertificateLanguagesUseCase = Locator.Current.GetService<GetCertificateLanguagesUseCase>();
        }

        public override void OnCreate()
        {
            base.OnCreate();
            AppSession session = Locator.Current.GetService<AppSession>();
            // The language is stored before the requests start, and both requests send this value.
            this.lang = session.Language;

            _ = GetCertificateTypesAsync();
            _ = GetCertificateLanguageAsync();
        }

        private async Task GetCertificateTypesAsync()
        {
            this.View.ShowLoading();

            TaskGenericResponse<IEnumerable<CertificateType>> response = await this.getCertificateTypesUseCase.Execute(this.lang);

            // Because the two loads overlap, the first one to finish hides the loader while the
            // other may still be running.
            this.View.HideLoading();
            if (response.ErrorCode > 0)
            {
                this.View.ShowDialog(response.TitleMessage,
                                        response.Message,
                                        "Dialog.OkButton.Text",
                                        null,
                                        DialogType.Alert);
            }
            else
            {
                // The placeholder comes first, so the server's items start at index 1. For
                // example, three returned types give a list of four, with the "-1" entry at
                // position 0.
                List<CertificateType> hm = new List<CertificateType>();
                hm.Add(new CertificateType { Id = "-1", Label = "Certificates.CertificateType.Placeholder.Text".GetLocalizedString() });
                foreach (CertificateType certificateT in response.Data.ToList())
                {
                    hm.Add(certificateT);
                }
                this.View.SetCertificateTypes(hm);
            }
        }

        private async Task GetCertificateLanguageAsync()
        {
            this.View.ShowLoading();

            TaskGenericResponse<IEnumerable<CertificateLanguage>> response = await this.getCertificateLanguagesUseCase.Execute(this.lang);

            this.View.HideLoading();
            if (response.ErrorCode > 0)
            {
                this.View.ShowDialog(response.TitleMessage,
                                        response.Message,
                                        "Dialog.OkButton.Text",
                                        null,
                                        DialogType.Alert);
            }
            else
            {
                // Built the same way as the type list: a placeholder with Id "-1" first, then each
                // returned language in order.
                List<CertificateLanguage> hm = new List<CertificateLanguage>();
                hm.Add(new CertificateLanguage { Id = "-1", Label = "Certificates.CertificateLanguage.Placeholder.Text".GetLocalizedString() });
                foreach (CertificateLanguage certificateL in response.Data.ToList())
                {
                    hm.Add(certificateL);
                }

                this.View.SetCertificateLanguages(hm);
            }
        }

        /// <summary>
        /// View back click request.
        /// </summary>
        ///
        public void BackClicked()
        {
            this.navigator.Close();
        }

        public void GoToCertificateDetail(string certificateType, string language)
        {
            this.navigator.GoToCertificateDetail(certificateType, language);
        }

        /// <summary>
        /// The dialog keys are fixed. The URL is only opened if the continue action runs, through
        /// OpenBrowser.
        /// </summary>
        public void OpenExitDialog(string url)
        {
            string title = "Webview.Dialog.Title.Text";
            string desc = "Webview.Dialog.Description.Text";
            string cta = "Webview.Dialog.Continue.Text";
            string cancel = "Webview.Dialog.Cancel.Text";

            this.View.ShowExitDialog(title,
                 desc,
                 cta,
                 cancel,
                 () => OpenBrowser(url),
                 DialogType.Info);
        }

        private void OpenBrowser(string url)
        {
            this.navigator.OpenBrowser(url);
        }
    }
}
