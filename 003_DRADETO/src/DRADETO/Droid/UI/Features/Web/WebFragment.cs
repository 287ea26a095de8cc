/*
 * Embeds a WebView that loads the URL given to NewInstance and reports navigation, loading, errors
 * and downloads to WebPresenter. MyWebViewClient tracks redirects with the finishLoading and
 * redirect flags so only the last page of a load runs the finishing script and tells the presenter
 * loading ended; on each resource load it also removes page elements through injected JavaScript.
 * Downloads take one of three routes: blob URLs are read back by injected JavaScript that calls
 * JavaScriptInterface under the name Android, PDF data URLs are stripped and passed on directly,
 * and any other URL goes to the presenter. File inputs open a system chooser whose result comes
 * back through OnActivityResult to the pending callback.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Webkit;
using Presentation.UI.Base;
using System;
using DRADETO.Droid.UI.Base;
using System.Linq;
using Android.Util;
using AndroidX.Fragment.App;
using AndroidX.Core.Content;
using DRADETO.Presentation.UI.Features.Web;
using DRADETO.Domain;
using DRADETO.Droid.Navigation;
using DRADETO.Domain.Localization;
using DRADETO.Droid.Utils;
using DRADETO.Droid.UI.Features.Login;
using Java.Interop;

namespace DRADETO.Droid.UI.Features.Web
{
    public class WebFragment : DRADETOBaseFragment<WebPresenter>, WebUI, IDownloadListener
    {
        private String url;
        /// <summary>
        /// Pending file-chooser callback from the WebView; stored when a chooser opens and cleared
        /// after a value has been delivered to it.
        /// </summary>
        private IValueCallback mUploadMessage;
        /// <summary>
        /// Request code that lets OnActivityResult recognise the chooser's result.
        /// </summary>
        private static int FILECHOOSER_RESULTCODE = 1;
        private ImageButton buttonBack;
        private ImageButton buttonClose;
        private WebView webview;
        /// <summary>
        /// finishLoading is true between a completed page and the next navigation; redirect marks a
        /// navigation that began before the previous one finished; contentPresented becomes true at
        /// the first completed page and is not reset in this class.
        /// </summary>
        private Boolean finishLoading;
        private Boolean redirect;
        private Boolean contentPresented;
        private ImageView dradetoLogo;
        public void SetData(string url)
        {
            this.url = url;
        }
        /// <summary>
        /// The URL is stored on the instance and handed to the presenter later, in
        /// AssingPresenterView.
        /// </summary>
        public static WebFragment NewInstance(string url)
        {
            WebFragment webFragment = new WebFragment();
            webFragment.SetData(url);
            return webFragment;
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
            presenter.SetUrl(url);
        }

        protected override void AssingViews(View view)
        {
            buttonBack = view.FindViewById<ImageButton>(Resource.Id.buttonBack);
            buttonClose = view.FindViewById<ImageButton>(Resource.Id.buttonClose);
            webview = view.FindViewById<WebView>(Resource.Id.webView);
            dradetoLogo = view.FindViewById<ImageView>(Resource.Id.logo_dradeto);
            dradetoLogo.Focusable = true;

            buttonBack.Click += (o, e) =>
            {
                // Steps back through WebView history unless there is none or the URL given at
                // creation is one the presenter calls electronic or 620; this checks that starting
                // URL, not the page currently shown.
                if (webview.CanGoBack() && !presenter.IsElectronicUrl(url) && !presenter.Is620URL(url))
                {
                    webview.GoBack();
                }
                else
                {
                    presenter.CloseClicked();
                }
            };

            buttonClose.Click += (o, e) =>
            {
                presenter.CloseClicked();
            };

            buttonBack.RequestFocus();

            // The hardware back key follows the same rule without the 620 check; marking the event
            // handled stops the default back action.
            View.KeyPress += (o, e) =>
            {
                if (e.KeyCode == Keycode.Back)
                {
                    if (webview.CanGoBack() && !presenter.IsElectronicUrl(url))
                    {
                        webview.GoBack();
                    }
                    else
                    {
                        presenter.CloseClicked();
                    }

                    e.Handled = true;
                }
            };

            // JavaScript is needed by the injected scripts and the blob download path; both the
            // app cache and the per-request cache are turned off so pages are fetched from the
            // network.
            webview.Settings.JavaScriptEnabled = true;
            webview.Settings.SetAppCacheEnabled(false);
            webview.Settings.CacheMode = CacheModes.NoCache;
            webview.SetWebViewClient(new MyWebViewClient(this));
            webview.Settings.DomStorageEnabled = true;
            // Stores the callback before launching the chooser so OnActivityResult can answer it.
            var webChromeClient = new FileChooserWebChromeClient((uploadMsg, chooser) =>
            {
                try
                {
                    mUploadMessage = uploadMsg;
                    Intent intent = chooser.CreateIntent();
                    StartActivityForResult(intent, FILECHOOSER_RESULTCODE);
                }
                catch (Exception ex)
                {
                }
            });
            webview.SetWebChromeClient(webChromeClient);
            webview.SetDownloadListener(this);

            // Exposes JavaScriptInterface to page scripts as the global object Android, which the
            // blob download script calls.
            webview.AddJavascriptInterface(new JavaScriptInterface(Activity, presenter), "Android");
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_web;
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();
            buttonBack.ContentDescription = LocalizationExtension.GetLocalizedString(PreviousViewKey) + " " + LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");
            buttonClose.ContentDescription = LocalizationExtension.GetLocalizedString("Control.CloseDialog.AccesibilityText");
            dradetoLogo.ContentDescription = LocalizationExtension.GetLocalizedString("WebView.DRADETOLogo.AccessibilityText");
        }

        public class MyWebViewClient : WebViewClient
        {
            private WebFragment webDialogFragment;
            public MyWebViewClient(WebFragment webDialogFragment)
            {
                this.webDialogFragment = webDialogFragment;
            }
            /// <summary>
            /// Runs when the page starts a navigation.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // Handle email links
                if (url.StartsWith("mailto:"))
                {
                    webDialogFragment.presenter.ManageMailTo(url);
                    // Returning true keeps the WebView from loading the mailto link itself.
                    return true;
                }

                // A navigation that arrives before the previous page finished counts as a
                // redirect. Example: after page A finishes, going to B finds finishLoading true
                // and sets it false; if B redirects to C before finishing, the call for C finds
                // false and sets redirect, so the next OnPageFinished is skipped and only the one
                // after it completes the load.
                if (!webDialogFragment.finishLoading)
                {
                    webDialogFragment.redirect = true;
                }

                webDialogFragment.finishLoading = false;
                // The presenter learns the target and then the start of loading around the
                // explicit load.
                webDialogFragment.presenter.NavigateTo(url);
                view.LoadUrl(url);
                webDialogFragment.presenter.StartLoadingUrl();
                return false;
            }

            /// <summary>
            /// Runs for every resource a page loads, so these scripts repeat many times per page;
            /// each is a separate call, so a script that throws in the page, e.g. because its
            /// element is absent, does not stop the others.
            /// </summary>
            public override void OnLoadResource(WebView view, string url)
            {
                base.OnLoadResource(view, url);
                //ocultamos el footer
                view.EvaluateJavascript("javascript:(function() { var footer = document.getElementsByTagName('footer')[0];footer.parentNode.removeChild(footer);})()", null);
                //ocultamos la cabecera del corporativo
                view.EvaluateJavascript("javascript:(function() { var mfHeaderElement = document.getElementsByTagName('mf-header')[0]; if (mfHeaderElement) {    while (mfHeaderElement.firstChild) { mfHeaderElement.removeChild(mfHeaderElement.firstChild); } } else { var head = document.getElementsByTagName('header')[0]; head.parentNode.removeChild(head); }})() ", null);
                //ocultamos el boton return
                view.EvaluateJavascript("javascript:(function() { var node = document.querySelector('[title=\"Tornar\"]');node.parentNode.removeChild(node); document.getElementById('subcapcalera_1').style.marginTop = \"24px\";})()", null);
                // Same as the previous script, matching a different title value.
                view.EvaluateJavascript("javascript:(function() { var node = document.querySelector('[title=\"Volver\"]');node.parentNode.removeChild(node); document.getElementById('subcapcalera_1').style.marginTop = \"24px\";})()", null);
                //movemos el titulo de pestana
                view.EvaluateJavascript("javascript:(function() { var node = document.getElementsByClassName('col-sm-12 titlePage')[0];node.style.marginTop = '24px';})()", null);
            }

            /// <summary>
            /// Only main-frame failures of the lookup, connection or timeout kind, or an error
            /// whose description mentions a lost internet connection, reach the presenter;
            /// subresource errors are ignored.
            /// </summary>
            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                if (request.IsForMainFrame && (error.ErrorCode == ClientError.HostLookup || error.ErrorCode == ClientError.Connect || error.ErrorCode == ClientError.Timeout || error.DescriptionFormatted.ToString().Contains("ERR_INTERNET_DISCONNECTED")))
                {
                    // Passes a message combining the description, the error code and the request
                    // URL, then triggers the presenter's webview error handling.
                    webDialogFragment.presenter.OnErrorOccurred("WebviewError: " + error.Description + " ( " + error.ErrorCode.ToString() + ") " + request.Url?.ToString());
                    webDialogFragment.presenter.WebviewError();
                }
            }

            public override void OnPageFinished(WebView view, string url)
            {
                //Hide electronic edition button on Chatbot Content
                if (!webDialogFragment.redirect)
                {
                    // Installs a MutationObserver on the body, so buttons with this class list
                    // whose trimmed text equals the localised text are removed even when they are
                    // added after the page has loaded; the text is inserted between single quotes
                    // in the script.
                    String jsCode = "javascript:(function() { " +
                        "const observer = new MutationObserver(() => {" +
                        "const buttons = document.querySelectorAll('.se-button.text-sm.se-button--default.se-button--primary');" +
                        "buttons.forEach(button => {" +
                        "if (button.innerText.trim() === '" + LocalizationExtension.GetLocalizedString("COSimulator.ReplacementTextToHideButton") + "') {" +
                        "button.remove();" +
                        "}" +
                        "});" +
                        "});" +
                        "observer.observe(document.body, { childList: true, subtree: true });" +
                        "})()";
                    view.EvaluateJavascript(jsCode, null);

                    // Only a finish that is not a redirect marks loading complete and content
                    // presented.
                    webDialogFragment.finishLoading = true;
                    webDialogFragment.contentPresented = true;
                    webDialogFragment.presenter.FinishLoadingUrl();
                }
                else
                {
                    // Consumes the redirect flag so the next finish completes the load.
                    webDialogFragment.redirect = false;
                }
            }
        }

        /// <summary>
        /// Object made callable from page JavaScript; forwards decoded blob data to the presenter.
        /// </summary>
        public class JavaScriptInterface : Java.Lang.Object
        {
            FragmentActivity context;
            WebPresenter webPresenter;

            public JavaScriptInterface(FragmentActivity context, WebPresenter webPresenter)
            {
                this.context = context;
                this.webPresenter = webPresenter;
            }

            /// <summary>
            /// Both attributes are needed for the WebView to expose this method to page scripts.
            /// </summary>
            [JavascriptInterface]
            [Export]
            public void GetBase64FromBlobData(string base64Data)
            {
                // Drops everything up to the first comma (the data URL prefix), decodes the rest
                // and re-encodes it, so input that is not valid Base64 throws here; with no comma
                // IndexOf gives -1 and the whole string is used. Example:
                // "data:application/pdf;base64,QUJD" yields "QUJD".
                string base64String = Convert.ToBase64String(Convert.FromBase64String(base64Data.Substring(base64Data.IndexOf(',') + 1)));
                webPresenter.BlobFileDownloaded(base64String);
            }

            /// <summary>
            /// Builds a script that fetches the blob with XMLHttpRequest, reads it as a data URL
            /// and hands the result to GetBase64FromBlobData; any non-blob input yields a script
            /// that only logs to the console.
            /// </summary>
            public static string GetBase64StringFromBlobUrl(string blobUrl)
            {
                if (blobUrl.StartsWith("blob"))
                {
                    return "javascript: var xhr = new XMLHttpRequest();" +
                        "xhr.open('GET', '" + blobUrl + "', true);" +
                        "xhr.setRequestHeader('Content-type','application/pdf');" +
                        "xhr.responseType = 'blob';" +
                        "xhr.onload = function(e) {" +
                        "    if (this.status == 200) {" +
                        "        var blobPdf = this.response;" +
                        "        var reader = new FileReader();" +
                        "        reader.readAsDataURL(blobPdf);" +
                        "        reader.onloadend = function() {" +
                        "            base64data = reader.result;" +
                        "            Android.GetBase64FromBlobData(base64data);" +
                        "        }" +
                        "    }" +
                        "};" +
                        "xhr.send();";
                }

                return "javascript: console.log('It is not a Blob URL');";
            }
        }

        /// <summary>
        /// Sends file-chooser requests to the fragment's callback; returning true tells the WebView
        /// the request is being handled and its callback will be answered.
        /// </summary>
        class FileChooserWebChromeClient : WebChromeClient
        {
            private Action<IValueCallback, FileChooserParams> callback;

            public FileChooserWebChromeClient(Action<IValueCallback, FileChooserParams> callback)
            {
                this.callback = callback;
            }

            public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
            {
                callback.Invoke(filePathCallback, fileChooserParams);
                return true;
            }
        }

        /// <summary>
        /// Ignores other request codes and results that arrive with no pending callback. A
        /// cancelled chooser or missing data answers null, which the WebView takes as no file
        /// chosen; in both cases the callback is cleared afterwards.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Intent intent)
        {
            if (requestCode == FILECHOOSER_RESULTCODE)
            {
                if (null == mUploadMessage)
                    return;

                Java.Lang.Object result = intent == null || resultCode != (int)Android.App.Result.Ok ? null : intent.Data;

                if (result != null)
                {
                    mUploadMessage.OnReceiveValue(new Android.Net.Uri[] { (Android.Net.Uri)result });
                }
                else
                {
                    mUploadMessage.OnReceiveValue(null);
                }
                mUploadMessage = null;
            }
        }

        /// <summary>
        /// Example: a URL starting with blob is turned into a javascript: URL that runs the fetch
        /// script inside the current page, while a PDF data URL has its prefix removed and the
        /// Base64 goes straight to the presenter.
        /// </summary>
        public void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
        {
            if (url.StartsWith("blob"))
            {
                var javascript = JavaScriptInterface.GetBase64StringFromBlobUrl(url);
                webview.LoadUrl(javascript);
            }
            else if (url.StartsWith("data:application/pdf;base64,"))
            {
                var base64Data = url.Replace("data:application/pdf;base64,", "");
                presenter.BlobFileDownloaded(base64Data);
            }
            else
            {
                presenter.DownloadFile(url);
            }
        }

        /// <summary>
        /// Loads a URL into this WebView and tells the presenter loading has started.
        /// </summary>
        public void OpenUrl(string url)
        {
            webview.LoadUrl(url);
            presenter.StartLoadingUrl();
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
        {
            // The same action is passed for the button and as the dialog's last argument.
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type, btnAction);
        }

        /// <summary>
        /// True once any page has fully finished loading in this fragment.
        /// </summary>
        public bool ContentPresented()
        {
            return contentPresented;
        }

        /// <summary>
        /// Clears the WebView cache including disk files, then removes all cookies and session
        /// cookies, syncing the cookie store afterwards.
        /// </summary>
        public void CleanSession()
        {
            webview.ClearCache(true);
            CookieSyncManager cookieSyncManager = CookieSyncManager.CreateInstance(this.Context);
            cookieSyncManager.StartSync();
            CookieManager cookieManager = CookieManager.Instance;
            cookieManager.RemoveAllCookie();
            cookieManager.RemoveSessionCookie();
            cookieSyncManager.StopSync();
            cookieSyncManager.Sync();
        }
    }

}
