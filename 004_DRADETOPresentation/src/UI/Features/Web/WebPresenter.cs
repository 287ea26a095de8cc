/*
 * Controls an in-app web view. OnCreate subscribes to PDF-closed messages, cleans the view's
 * session for anonymous users and opens the URL given earlier through SetUrl. Downloads come
 * either as a URL, fetched by the use case and base64-encoded, or as a ready base64 blob; both go
 * to the navigator to be shown as a PDF. Loading, error and close events from the view turn into
 * loading indicators, a warning dialog or closing. Closing here goes through Close, which
 * unsubscribes the token before closing the navigator.
 */
using System;
using System.Threading.Tasks;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using Messenger;
using Microsoft.Maui.ApplicationModel;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Web
{
	public class WebPresenter: BasePresenter<WebUI, IWebNavigator>
    {
        #region members

        /// <summary>
        /// Must be set with SetUrl before OnCreate, which hands it to the view.
        /// </summary>
        private string url;
        private readonly DownloaFileUseCase downloaFileUseCase;
        /// <summary>
        /// Token returned by the subscription in OnCreate; Close needs it to unsubscribe.
        /// </summary>
        private MessengerSubscriptionToken token;
        private readonly IMessenger messenger;
        private readonly ICrashlyticsService crashlyticsService;
        #endregion

        #region constructors

        public WebPresenter() : base()
        {
            this.downloaFileUseCase = ServiceLocator.DependencyResolverMixins.GetService<DownloaFileUseCase>(ServiceLocator.Locator.Current, null);
            this.messenger = ServiceLocator.DependencyResolverMixins.GetService<IMessenger>(ServiceLocator.Locator.Current, null);
            this.crashlyticsService = ServiceLocator.DependencyResolverMixins.GetService<ICrashlyticsService>(ServiceLocator.Locator.Current, null);
        }
        #endregion

        #region Presenter methods

        public override void OnCreate()
        {
            base.OnCreate();
            // The subscription is made before the page opens, so a PDF closed later can close this
            // screen.
            this.token = this.messenger.Subscribe<PDFClosedMessage>(this.PDFClosedMessageListener, MessengerReference.WeakReference);
            // Only anonymous sessions get CleanSession, and it runs before the URL is opened.
            if(ServiceLocator.DependencyResolverMixins.GetService<AppSession>(ServiceLocator.Locator.Current, null).LoginType == LoginType.Anonymous)
            {
                View.CleanSession();
            }
            View.OpenUrl(url);
        }

        public void SetUrl(string url)
        {
            this.url = url;
        }

        public void CloseClicked()
		{
            Close();
		}

        public void NavigateTo(string absoluteString)
        {
        }

        public void ManageMailTo(string schema)
        {
            navigator.OpenBrowser(schema);
        }

        public void DownloadFile(string url)
        {
            this.DownloadFileAsync(url).ConfigureAwait(false);
        }

        public void BlobFileDownloaded(string base64String)
        {
            navigator.ShowPDF(base64String);
        }

        public void WebviewError()
		{
			// The dialog's only action closes the screen through Close, so the subscription is
			// released too.
			View.ShowDialog("Webview.ErrorDialog.Title.Text",
							"Webview.ErrorDialog.Description.Text",
							"Webview.ErrorDialog.Continue.Text",
							(Action)(() => { Close(); }),
							DomainConstants.DialogType.Warning);
		}

        public void OnErrorOccurred(string error)
        {
            this.crashlyticsService.RecordError(error);
            View.HideLoading();
        }

        public bool IsElectronicUrl(string url)
        {
            // Exact string comparison with the electronic-channel URL for the current language;
            // any other URL gives false.
            return url == (LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? DomainConstants.ElectronicChannelUrlCA : DomainConstants.ElectronicChannelUrlES);
        }

        public bool Is620URL(string url)
        {
            // Builds the expected URL from the TaxesType620LoggedUrl format with the URL language
            // code and a path word chosen by language, then compares exactly.
            return url == string.Format(DomainConstants.TaxesType620LoggedUrl, LocalizationExtension.GetUrlSelectedLang(), LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? "Pagines" : "Paginas");
        }

		public void StartLoadingUrl()
		{
			View.ShowLoading();
		}

		public void FinishLoadingUrl()
		{
			View.HideLoading();
		}

        #endregion

        #region private methods

        private async Task DownloadFileAsync(string url)
        {
            View.ShowLoading();

            var response = await this.downloaFileUseCase.Execute(url);

            View.HideLoading();

            // Only an ErrorCode of zero or less goes on to show the file; with a positive code
            // nothing follows the hidden loading indicator.
            if (response.ErrorCode <= 0)
            {
                // The raw bytes are encoded to base64 so the file takes the same ShowPDF path as
                // BlobFileDownloaded.
                var base64String = Convert.ToBase64String(response.Data.Data);

                navigator.ShowPDF(base64String);
            }
        }

        private void PDFClosedMessageListener(PDFClosedMessage message)
		{
			// The check and close are moved onto the main thread because they touch the view and
			// navigation.
			MainThread.BeginInvokeOnMainThread(() => 
			{
				// The screen closes only when the view reports no content presented; otherwise the
				// web view stays open.
				if(!View.ContentPresented())
				{
					Close();
				}
            });
		}

		private void Close()
		{
			this.messenger.Unsubscribe<PDFClosedMessage>(token);
			this.navigator.Close();
		}
        #endregion
    }
}
