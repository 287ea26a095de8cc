/*
 * Shows a payment page in a web view and reports the outcome to the receiver given in
 * SetDataPresenter, which must be called before OnCreate opens the URL. NavigateTo checks each
 * URL: one starting with the es or ca redirect address calls PayFinished and closes the screen,
 * while any other URL is allowed. Closing by the user calls PayCancelled when a receiver is set,
 * and web errors show a dialog whose actions close the screen.
 */
using System;
using DRADETO.Domain;
using DRADETO.Domain.Services;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.WebPayment
{
	public class WebPaymentPresenter: BasePresenter<WebPaymentUI, IWebPaymentNavigator>
    {
        #region members

        private string url;
		private IWebPaymentReceiver receiverPresenter;
        private readonly ICrashlyticsService crashlyticsService;
        /// <summary>
        /// The redirect prefix in its two language forms, built once from PayRedirectUrl with es
        /// and ca.
        /// </summary>
        private string redirectUrlEs = string.Format(DomainConstants.PayRedirectUrl, "es");
        private string redirectUrlCa = string.Format(DomainConstants.PayRedirectUrl, "ca");

        #endregion

        #region constructors

        public WebPaymentPresenter() : base()
        {
            this.crashlyticsService = ServiceLocator.DependencyResolverMixins.GetService<ICrashlyticsService>(ServiceLocator.Locator.Current, null);
        }
        #endregion

        #region Presenter methods

        public override void OnCreate()
        {
            base.OnCreate();
            View.OpenUrl(url);
        }

        public void SetDataPresenter(string url, IWebPaymentReceiver receiverPresenter)
		{
			this.receiverPresenter = receiverPresenter;
            this.url = url;
		}

		public void CloseClicked()
		{
			if(receiverPresenter != null)
			{
				receiverPresenter.PayCancelled();				
			}
			this.navigator.Close();
		}

		/// <summary>
		/// Returns false for a redirect URL after reporting and closing, and true for any other; a
		/// URL starting with redirectUrlCa ends the payment.
		/// </summary>
		public bool NavigateTo(string absoluteString)
		{
			if(absoluteString.StartsWith(this.redirectUrlEs) || absoluteString.StartsWith(this.redirectUrlCa))
			{
				// The receiver is told the payment finished before the navigator closes the
				// screen.
				receiverPresenter.PayFinished();
                this.navigator.Close();
                return false;
            }

            return true;
        }

		public void WebviewError()
		{
			// The same close action is passed for both dialog outcomes, so either way the screen
			// closes, without calling PayCancelled.
			View.ShowDialog("Webview.ErrorDialog.Title.Text",
							"Webview.ErrorDialog.Description.Text",
							"Webview.ErrorDialog.Continue.Text",
							(Action)(() => { this.navigator.Close(); }),
							DomainConstants.DialogType.Warning,
							(Action)(() => { this.navigator.Close(); }));
		}

        public void OnErrorOccurred(string error)
        {
            this.crashlyticsService.RecordError(error);
            View.HideLoading();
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
    }
}
