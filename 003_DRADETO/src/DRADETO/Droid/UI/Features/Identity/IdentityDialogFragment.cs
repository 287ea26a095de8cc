/*
 * Hosts the login web flow in a full-screen dialog and reports to IdentityPresenter through a
 * nested WebViewClient. The WebView runs with no cache, no saved forms or passwords, and cleared
 * cookies, then loads the URL handed to OpenUrl. The client passes app-scheme links to another
 * activity and offers every other navigation to the presenter. When the page at the opened URL
 * finishes, it reads the page markup via JavaScript and extracts the JSON that ends at a closing
 * pre tag, which becomes presenter.SetLoginInfo input. Client certificate requests go to the
 * presenter as a TaskCompletionSource and are answered when it completes.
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
using System.Threading.Tasks;
using System.Linq;
using Org.Json;
using AndroidX.Fragment.App;
using DRADETO.Domain.Localization;

namespace DRADETO.Droid.UI.Features.Identity
{
    public class IdentityDialogFragment : DRADETOBaseDialogFragment<DRADETO.Presentation.UI.Features.Identity.IdentityPresenter>, DRADETO.Presentation.UI.Features.Identity.IdentityUI
	{
		/// <summary>
		/// OpenUrl sets both url and redirect to the same loaded URL.
		/// </summary>
		private string url;
		private string redirect;

		ImageButton buttonBack;
		ImageButton buttonClose;
		DRADETO.Presentation.UI.Features.Identity.IIDentityReceiver loginPresenter;

		WebView webview;
        /// <summary>
        /// Forwarded to the presenter in AssingPresenterView; ShowSimulate is what reveals the
        /// simulate panel.
        /// </summary>
        private bool simulate = false;
        private View layoutSimulate;
        private Button simulateButton;
        private EditText editNIF;
        private TextView NIFText;
        private ImageView dradetoLogo;

		/// <summary>
		/// The receiver and simulate flag wait in fields until AssingPresenterView forwards them,
		/// so the dialog must be created here rather than with a bare constructor.
		/// </summary>
		public static IdentityDialogFragment NewInstance(DRADETO.Presentation.UI.Features.Identity.IIDentityReceiver loginPresenter, bool simulate = false)
		{
            IdentityDialogFragment webviewDialog = new IdentityDialogFragment();
            webviewDialog.SetParentPresenter(loginPresenter, simulate);
            return webviewDialog;
		}

		void SetParentPresenter(DRADETO.Presentation.UI.Features.Identity.IIDentityReceiver loginPresenter, bool simulate)
		{
			this.loginPresenter = loginPresenter;
            this.simulate = simulate;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Applies the full-screen custom style before the dialog is built.
			SetStyle(StyleNormal, Resource.Style.CustomFullScreenDialog);
		}

		protected override void AssingPresenterView()
		{
			this.presenter.View = this;
            this.presenter.SetParentPresenter(loginPresenter, simulate);
		}

		protected override void AssingViews(View view)
		{
			buttonBack = view.FindViewById<ImageButton>(Resource.Id.BackButton);
			buttonClose = view.FindViewById<ImageButton>(Resource.Id.CloseButton);
			webview = view.FindViewById<WebView>(Resource.Id.WebView);

            NIFText = view.FindViewById<TextView>(Resource.Id.NIFText);
            dradetoLogo = view.FindViewById<ImageView>(Resource.Id.DRADETOLogo);

            // The toolbar back button walks the web history first and closes the flow only when
            // there is no page to return to.
            buttonBack.Click += (o, e) => { if (webview.CanGoBack()) { webview.GoBack(); }
                                            else { this.presenter.CloseClicked(); } };

			buttonClose.Click += (o, e) => this.presenter.CloseClicked();

            buttonBack.RequestFocus();
            // The hardware Back key follows the same rule. Marking it Handled stops the dialog
            // from dismissing itself on Back.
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
            
            // JavaScript is required by the EvaluateJavascript call in OnPageFinished. Caching,
            // saved form data and saved passwords are turned off so that none of them persists
            // between logins.
            webview.Settings.JavaScriptEnabled = true;
			webview.Settings.SetAppCacheEnabled(false);
			webview.Settings.CacheMode = CacheModes.NoCache;
			webview.Settings.SaveFormData = false;
			webview.Settings.SavePassword = false;

			// Cookies and session data are wiped each time the views are bound, so a new login
			// does not start with an earlier session.
			ClearCookies();
			CleanSession();

            layoutSimulate = view.FindViewById(Resource.Id.SimulateLayout);
            editNIF = view.FindViewById<EditText>(Resource.Id.EditNif);
            simulateButton = view.FindViewById<Button>(Resource.Id.SimulateBtn);
            simulateButton.Click += (o, e) => this.presenter.SimulateClicked(editNIF.Text);
            // The NIF field starts with a fixed value that the user can edit before pressing the
            // simulate button.
            editNIF.Text = "00000000T";
        }

		/// <summary>
		/// ClearCache(true) also deletes cached disk files. Cookies are removed through several
		/// CookieManager calls inside a CookieSyncManager sync and flushed to storage, and
		/// remembered SSL decisions are cleared.
		/// </summary>
		public void CleanSession()
		{
			webview.ClearCache(true);
			webview.ClearFormData();
			webview.ClearHistory();
			CookieSyncManager cookieSyncMngr = CookieSyncManager.CreateInstance(this.Context);
			cookieSyncMngr.StartSync();
			CookieManager.Instance.RemoveAllCookie();
            CookieManager.Instance.RemoveSessionCookie();
            CookieManager.Instance.RemoveAllCookies(null);
            CookieManager.Instance.Flush();
			cookieSyncMngr.StopSync();
			cookieSyncMngr.Sync();
			webview.ClearSslPreferences();
		}

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            simulateButton.Text = Domain.Localization.LocalizationExtension.GetLocalizedString("Identity.SimulateButton.Text");
            NIFText.Text = Domain.Localization.LocalizationExtension.GetLocalizedString("Identity.NIF.Text");

            // Reads as the previous view's localized name, a space, and the localized back text.
            buttonBack.ContentDescription = Domain.Localization.LocalizationExtension.GetLocalizedString(PreviousViewKey) + " " + Domain.Localization.LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");
            buttonClose.ContentDescription = Domain.Localization.LocalizationExtension.GetLocalizedString("Login.CloseButton.AccessibilityText");
            dradetoLogo.ContentDescription = Domain.Localization.LocalizationExtension.GetLocalizedString("Identity.DRADETOLogo.AccessibilityText");
        }

		private void Client_OnFinish(object sender, string json)
		{
			// Receives the JSON that EvaluateHtml extracted from the redirect page.
			presenter.SetLoginInfo(json);
		}

		private void Client_OnCertRequest(object sender, TaskCompletionSource<AuthObject> tcs)
		{			
			// The WebView's certificate request stays unanswered until the presenter completes
			// tcs.
			presenter.OnCertRequest(tcs, PreviousViewKey);
		}

        private void Client_OnHideWebview(object sender, EventArgs e)
        {
            // Invisible hides the response page from the user while keeping its layout space.
            webview.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// One instance is created per OpenUrl call, holding the opened URL as redirect.
        /// </summary>
        public class MyWebViewClient : WebViewClient
        {
            IdentityDialogFragment webDialogFragment;
            private string redirect = null;
            private string qrCode = null;

            public event EventHandler OnHideWebview;
            public event EventHandler<string> OnFinish;
            public event EventHandler<TaskCompletionSource<AuthObject>> OnCertRequest;

            public MyWebViewClient(IdentityDialogFragment webDialogFragment, string redirect)
            {
                this.webDialogFragment = webDialogFragment;
                this.redirect = redirect;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                var url = request.Url.ToString();

                // Links on either scheme from DomainConstants open in another activity through an
                // ACTION_VIEW intent. Returning true stops the WebView from loading them itself.
                if (url.StartsWith(DomainConstants.CLAVE_ANDROID_SCHEME_URL) || url.StartsWith(DomainConstants.CLAVE_ANDROID_SCHEME_URL_SECONDARY))
                {
                    var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                    webDialogFragment.Activity.StartActivity(intent);
                    return true;
                }
                else
                {
                    // Called for every other URL, so the presenter sees each navigation even when
                    // it does not claim it.
                    var urlIsPresenterAware = webDialogFragment.presenter.NavigateTo(url);

                    // Hides the WebView when navigation reaches the redirect URL, before its JSON
                    // response can be seen.
                    if (url.Equals(redirect))
                    {
                        OnHideWebview?.Invoke(this, EventArgs.Empty);
                    }

                    // Presenter-claimed URLs are loaded explicitly. This branch returns false
                    // either way, so the WebView also continues its own load.
                    if (urlIsPresenterAware)
                    {
                        view.LoadUrl(url);
                    }
                    return false;
                }
            }

            public override void OnLoadResource(WebView view, string url)
            {
                base.OnLoadResource(view, url);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);

                //Recuperamos el Json que ha dado la respuesta cuando entramos en la web
                if (url.Equals(redirect))
                {
                    var evaluateHTML = new EvaluateHtml();
                    evaluateHTML.OnFinish += (o, e) =>
                    {
                        OnFinish?.Invoke(o, e);
                    };
                    // The script returns the document's full markup wrapped in an html element.
                    // EvaluateHtml receives it and raises OnFinish only if it finds a JSON body.
                    view.EvaluateJavascript("(function() { return ('<html>'+document.getElementsByTagName('html')[0].innerHTML+'</html>'); })();", evaluateHTML);
                }
            }

            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                // Reports only main-frame failures from a timeout, a failed connection, a failed
                // host lookup or a disconnected network: first as a log message, then as
                // WebviewError. All other errors, and every sub-resource failure, are ignored.
                if (request.IsForMainFrame && (error.ErrorCode == ClientError.Timeout || error.ErrorCode == ClientError.Connect ||
                    error.ErrorCode == ClientError.HostLookup || error.DescriptionFormatted.ToString().Contains("ERR_INTERNET_DISCONNECTED")))
                {
                    webDialogFragment.presenter.OnErrorOccurred("IdentityError: " + error.Description + " ( " + error.ErrorCode.ToString() + ") " + request.Url?.ToString());
                    webDialogFragment.presenter.WebviewError();
                    return;
                }
            }

            public override void OnReceivedClientCertRequest(WebView view, ClientCertRequest request)
            {
                try
                {
                    // The completion source lets the presenter answer asynchronously. The
                    // continuation below decides the request once the task ends.
                    var tcs = new TaskCompletionSource<AuthObject>();
                    OnCertRequest?.Invoke(this, tcs);

                    tcs.Task.ContinueWith(task =>
                    {
                        // A faulted, cancelled or null-result task cancels the request and closes
                        // the flow. A result proceeds with its key and certificate chain, cast to
                        // the Java types that WebView expects.
                        if (task.IsCompletedSuccessfully && task.Result != null)
                        {
                            AuthObject result = task.Result;
                            if (result != null)
                            {
                                // Access the PrivateKey and CertificateChain from result
                                request.Proceed((Java.Security.IPrivateKey)result.PrivateKey, (Java.Security.Cert.X509Certificate[])result.CertificateChain);
                            }
                            else
                            {
                                request.Cancel();
                                webDialogFragment.presenter.CloseClicked();
                            }
                        }
                        else
                        {
                            request.Cancel();
                            webDialogFragment.presenter.CloseClicked();
                        }
                    });
                }
                catch (Exception)
                {
                    // An exception while raising OnCertRequest or scheduling the continuation also
                    // cancels the request and closes the flow.
                    request.Cancel();
                    webDialogFragment.presenter.CloseClicked();
                }
            }

            class EvaluateBack : Java.Lang.Object, IValueCallback
            {
                public void OnReceiveValue(Java.Lang.Object value)
                { }
            }

            /// <summary>
            /// Parses the JavaScript result, which arrives as a JSON string literal. Quotes in it
            /// come escaped as backslash-quote, and characters can come as backslash-u escapes;
            /// these escapes are decoded before the search.
            /// </summary>
            class EvaluateHtml : Java.Lang.Object, IValueCallback
            {
                public event EventHandler<string> OnFinish;

                public void OnReceiveValue(Java.Lang.Object value)
                {
                    string data = DecodeEncodedNonAsciiCharacters((value as Java.Lang.String).ToString());
                    // Example: ...<pre>{\"ok\":true}</pre>... is cut from the first brace to the
                    // closing pre tag, giving {\"ok\":true}, which the quote replacement turns
                    // into {"ok":true}. With no brace, or no closing pre tag after it, nothing is
                    // raised.
                    var index = data.IndexOf("{");
                    if (index >= 0)
                    {
                        var response = data.Substring(index);
                        index = response.IndexOf("</pre>");
                        if (index > 0)
                        {
                            response = response.Substring(0, index);

                            response = response.Replace("\\\"", "\"");

                            OnFinish?.Invoke(this, response);
                            return;
                        }
                    }
                }

                private string DecodeEncodedNonAsciiCharacters(string value)
                {
                    return System.Text.RegularExpressions.Regex.Replace(
                        value,
                        @"\\u(?<Value>[a-zA-Z0-9]{4})",
                        m =>
                        {
                            return ((char)int.Parse(m.Groups["Value"].Value, System.Globalization.NumberStyles.HexNumber)).ToString();
                        });
                }
            }
        }

        public void ClearCookies()
        {
            // Removes all cookies and flushes the change to storage; CleanSession covers this and
            // more.
            CookieManager.Instance.RemoveAllCookies(null);
            CookieManager.Instance.Flush();
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.Control_Webview;
        }

        /// <summary>
        /// The loaded URL also becomes the redirect that the new client watches for, so when that
        /// same page finishes, JSON extraction runs.
        /// </summary>
        public void OpenUrl(string url)
        {
            webview.LoadUrl(url);
            this.url = url;
            redirect = url;
            var webviewClient = new MyWebViewClient(this, redirect);
            webviewClient.OnHideWebview += Client_OnHideWebview;
            webviewClient.OnFinish += Client_OnFinish;
            webviewClient.OnCertRequest += Client_OnCertRequest;

            webview.SetWebViewClient(webviewClient);
        }

        public void OpenSimpleUrl(string url)
        {
            // Loads with whatever client is already set, leaving url and redirect unchanged.
            webview.LoadUrl(url);
        }

        public void ShowSimulate()
        {
            // Reveals the panel whose button sends the NIF text to presenter.SimulateClicked.
            layoutSimulate.Visibility = ViewStates.Visible;
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }
    }
}
