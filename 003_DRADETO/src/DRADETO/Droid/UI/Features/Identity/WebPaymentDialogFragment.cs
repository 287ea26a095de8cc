/*
 * Shows a payment web page in a full-screen dialog and reports its progress to
 * WebPaymentPresenter. NewInstance stores the URL and receiver, which AssingPresenterView hands to
 * the presenter. OpenUrl loads a page, installs the nested client and signals StartLoadingUrl. The
 * client offers every navigation to the presenter and loads the URLs it claims. Once a URL is not
 * claimed, the client sets payFinished and stops reporting FinishLoadingUrl for later pages.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using DRADETO.Domain;
using System.Net.Http;
using DRADETO.Domain.Model.DigitalCertificates;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Domain.Model.Identity;
using Presentation.UI.Base;
using Org.Json;
using DRADETO.Domain.Localization;

namespace DRADETO.Droid.UI.Features.Identity
{
    public class WebPaymentDialogFragment : DRADETOBaseDialogFragment<DRADETO.Presentation.UI.Features.WebPayment.WebPaymentPresenter>, DRADETO.Presentation.UI.Features.WebPayment.WebPaymentUI
	{
		private string url;
		private string redirect;

		ImageButton buttonBack;
		ImageButton buttonClose;
		DRADETO.Presentation.UI.Features.WebPayment.IWebPaymentReceiver receiverPresenter;

		WebView webview;

		/// <summary>
		/// The arguments wait in fields until AssingPresenterView forwards them, so creation must
		/// go through here.
		/// </summary>
		public static WebPaymentDialogFragment NewInstance(string url, DRADETO.Presentation.UI.Features.WebPayment.IWebPaymentReceiver receiverPresenter)
        {
			WebPaymentDialogFragment webviewDialog = new WebPaymentDialogFragment();
			webviewDialog.SetDataPresenter(url, receiverPresenter);
            return webviewDialog;
		}

		void SetDataPresenter(string url, DRADETO.Presentation.UI.Features.WebPayment.IWebPaymentReceiver receiverPresenter)
        {
			this.receiverPresenter = receiverPresenter;
			this.url = url;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetStyle(StyleNormal, Resource.Style.CustomFullScreenDialog);
		}

		protected override void AssingPresenterView()
		{
			this.presenter.View = this;
			this.presenter.SetDataPresenter(url, receiverPresenter);
		}

		protected override void AssingViews(View view)
		{
			buttonBack = view.FindViewById<ImageButton>(Resource.Id.BackButton);
			buttonClose = view.FindViewById<ImageButton>(Resource.Id.CloseButton);
			webview = view.FindViewById<WebView>(Resource.Id.WebView);

            // Unlike the hardware Back key, the toolbar back button closes the flow at once
            // without walking the web history.
            buttonBack.Click += (o, e) => this.presenter.CloseClicked();

			buttonClose.Click += (o, e) => this.presenter.CloseClicked();

			// Lets the dialog's root view take focus in touch mode.
			View.FocusableInTouchMode = true;
			View.RequestFocus();
            // Back walks the web history and closes the flow only when none is left. Marking it
            // Handled keeps the dialog from dismissing itself.
            Dialog.KeyPress += (o, e) =>
            {
                if (e.KeyCode == Keycode.Back)
                {
					if (webview.CanGoBack()) {
						webview.GoBack();
					}
					else {
						this.presenter.CloseClicked();
					}	
                    
                    e.Handled = true;
                }
            };
            
            // DOM storage is enabled here, unlike in the identity dialog, while the HTTP cache
            // stays off.
            webview.Settings.JavaScriptEnabled = true;
			webview.Settings.SetAppCacheEnabled(false);
			webview.Settings.CacheMode = CacheModes.NoCache;
			webview.Settings.DomStorageEnabled = true;
		}

		protected override void ApplyTranslates()
		{
			base.ApplyTranslates();

			// Reads as the previous view's localized name, a space, and the localized back text.
			buttonBack.ContentDescription = Domain.Localization.LocalizationExtension.GetLocalizedString(PreviousViewKey) + " " + Domain.Localization.LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");
			buttonClose.ContentDescription = Domain.Localization.LocalizationExtension.GetLocalizedString("Control.CloseDialog.AccesibilityText");
		}

        private void Client_OnHideWebview(object sender, EventArgs e)
        {
            webview.Visibility = ViewStates.Invisible;
        }

        public class MyWebViewClient : WebViewClient
        {
            WebPaymentDialogFragment webDialogFragment;
            private string redirect = null;
            /// <summary>
            /// Set once the presenter declines a URL and never reset for this client, so later page
            /// finishes no longer reach FinishLoadingUrl.
            /// </summary>
            private bool payFinished = false;

            public event EventHandler OnHideWebview;

            public MyWebViewClient(WebPaymentDialogFragment webDialogFragment, string redirect)
            {
                this.webDialogFragment = webDialogFragment;
                this.redirect = redirect;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                var url = request.Url.ToString();

                // A claimed URL is loaded explicitly; if it equals the URL that OpenUrl opened,
                // the WebView is hidden first.
                var urlIsPresenterAware = webDialogFragment.presenter.NavigateTo(url);

                if (urlIsPresenterAware)
                {
                    if (url.Equals(redirect))
                    {
                        OnHideWebview?.Invoke(this, EventArgs.Empty);
                    }
                    view.LoadUrl(url);
                }
                else 
                {
                    payFinished = true;
                }
                // Always false, so the WebView also continues its own navigation.
                return false;
            }

            public override void OnLoadResource(WebView view, string url)
            {
                base.OnLoadResource(view, url);
            }


            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                // Sub-resource failures are ignored. Any main-frame error is logged through the
                // presenter and then reported as WebviewError.
                if (!request.IsForMainFrame) return;
                webDialogFragment.presenter.OnErrorOccurred("WebPaymentError: " + error.Description + " ( " + error.ErrorCode.ToString() + ") " + request.Url?.ToString());
                webDialogFragment.presenter.WebviewError();
            }

            public override void OnPageFinished(WebView view, string url)
            {
                // Reports FinishLoadingUrl, the counterpart of StartLoadingUrl in OpenUrl, for
                // each finished page until payFinished is set.
                if (!payFinished)
                {
                    webDialogFragment.presenter.FinishLoadingUrl();
                }
            }

            class EvaluateBack : Java.Lang.Object, IValueCallback
            {
                public void OnReceiveValue(Java.Lang.Object value)
                { }
            }
        }

        public void ClearCookies()
        {
            CookieManager.Instance.RemoveAllCookies(null);
            CookieManager.Instance.Flush();
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.Control_Webview;
        }

        /// <summary>
        /// Each call creates a new client with the opened URL as redirect, and calls
        /// StartLoadingUrl after that client is installed.
        /// </summary>
        public void OpenUrl(string url)
        {
            webview.LoadUrl(url);
            this.url = url;
            redirect = url;
            var webviewClient = new MyWebViewClient(this, redirect);
            webviewClient.OnHideWebview += Client_OnHideWebview;

            webview.SetWebViewClient(webviewClient);

			presenter.StartLoadingUrl();
		}

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type, Action btnClose = null)
        {
            // btnClose is optional and is forwarded unchanged to the shared dialog helper.
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type, btnClose);
        }
    }
}
