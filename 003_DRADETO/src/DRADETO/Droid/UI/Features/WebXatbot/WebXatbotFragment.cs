/*
 * Shows a chatbot page in a WebView and routes its navigation, errors, downloads and file-chooser
 * requests to WebXatbotPresenter. OpenUrl loads a page and reports that loading started.
 * MyWebViewClient hands every followed link to the presenter instead of loading it, and shares the
 * finishLoading and redirect flags with this fragment to decide when FinishLoadingUrl is reported.
 * Downloads take one of three routes: blob URLs are fetched by injected script that reports back
 * through the object exposed as "Android", base64 PDF data URLs go straight to the presenter, and
 * other URLs go to DownloadFile. Back steps through WebView history and closes once history is
 * empty.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Domain;
using DRADETO.Presentation.UI.Features.WebXatbot;
using Presentation.UI.Base;
using DRADETO.Domain.Localization;
using Uri = System.Uri;
using DRADETO.Droid.Utils;
using Android.Runtime;
using ServiceLocator;

namespace DRADETO.Droid.UI.Features.WebXatbot
{
    public class WebXatbotFragment : DRADETOBaseFragment<WebXatbotPresenter>, WebXatbotUI, Android.Webkit.IDownloadListener
    {
        private string url;
        private ImageButton buttonBack;
        /// <summary>
        /// Captured in SetData and passed to LocalizationExtension.Load before closing, so the
        /// language on exit is the one selected when the fragment was created.
        /// </summary>
        private Language selectedLanguage;
        /// <summary>
        /// File-chooser callback received from the page through FileChooserWebChromeClient.
        /// </summary>
        private IValueCallback mUploadMessage;
		WebView webview;
        /// <summary>
        /// Set by OnPageFinished once a load completes without a pending redirect; cleared when a
        /// new navigation is intercepted.
        /// </summary>
        bool finishLoading = false;
        /// <summary>
        /// Set when a navigation is intercepted while finishLoading is false; the next
        /// OnPageFinished clears it and skips reporting the finish.
        /// </summary>
        bool redirect = false;
        ImageView headerImage;

        /// <summary>
        /// SetData runs before the fragment is attached, so url is already set when
        /// AssingPresenterView hands it to the presenter.
        /// </summary>
        public static WebXatbotFragment NewInstance(string url)
        {
            var fragment = new WebXatbotFragment();
            fragment.SetData(url);
            return fragment;
        }
        public void SetData(string url)
        {
            this.url = url;
            selectedLanguage = LocalizationExtension.GetSelectedLang();
		}

		protected override void AssingPresenterView()
        {
            // The view is assigned before SetUrl, so the presenter already has its view when it
            // receives the URL.
            presenter.View = this;
            presenter.SetUrl(this.url);
        }

        protected override void AssingViews(View view)
        {
            buttonBack = view.FindViewById<ImageButton>(Resource.Id.buttonBack);
            webview = view.FindViewById<WebView>(Resource.Id.webview);
            headerImage = view.FindViewById<ImageView>(Resource.Id.headerImage);
            headerImage.Focusable = true;
            // Header back button: steps back through page history first, and only closes the
            // screen when there is none.
            buttonBack.Click += (o, e) =>
            {
                if (webview.CanGoBack())
                {
                    webview.GoBack();
                }
                else
                {
                    LocalizationExtension.Load(selectedLanguage);
                    presenter.CloseClicked();
                }
            };
            // The root view must be focusable and focused to receive the KeyPress events handled
            // below.
            View.FocusableInTouchMode = true;
            View.RequestFocus();
            View.KeyPress += (o, e) =>
            {
                if (e.KeyCode == Keycode.Back)
                {
                    if (webview.CanGoBack())
                    {
                        webview.GoBack();
                    }
                    else
                    {
                        LocalizationExtension.Load(selectedLanguage);
                        presenter.CloseClicked();
                    }
                    // Consumes the Back key so it does not also reach the activity's own back
                    // handling.
                    e.Handled = true;
                }
            };
            // JavaScript and DOM storage are enabled for the chatbot page and the injected
            // scripts; caching is disabled so every load goes to the network.
            webview.Settings.JavaScriptEnabled = true;
            webview.Settings.SetAppCacheEnabled(false);
            webview.Settings.CacheMode = CacheModes.NoCache;
            webview.SetWebViewClient(new MyWebViewClient(this));
            webview.Settings.DomStorageEnabled = true;
            // Only keeps the page's upload callback in mUploadMessage; the chooser intent is built
            // inside a try block whose exceptions are ignored.
            var client = new FileChooserWebChromeClient((uploadMsg, chooser) =>
            {
                try
                {
                    mUploadMessage = uploadMsg;
                    Intent chooserIntent = chooser.CreateIntent();
                }
                catch (Exception ex)
                {
                }
            });
            webview.SetWebChromeClient(client);
            webview.SetDownloadListener(this);
            // The name "Android" must match the object that the GetBase64StringFromBlobUrl script
            // calls.
            webview.AddJavascriptInterface(new JavaScriptInterface(Activity, presenter), "Android");
            headerImage.AccessibilityHeading = true;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_web;
        }
        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();
            // Reads as the previous screen's localized name followed by the localized back label.
            buttonBack.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            headerImage.ContentDescription = "WebChatbot.ImageHeading.AccessibilityText".GetLocalizedString();
        }

        /// <summary>
        /// Shows a warning dialog whose continue button dismisses the dialog and then runs
        /// btnAction, and whose cancel button only dismisses it. The description and button texts
        /// are localization keys.
        /// </summary>
        public void ShowExitDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction, DomainConstants.DialogType type)
        {
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.Info, title, null, false);

            var view = LayoutInflater.Inflate(Resource.Layout.dialog_warning, null);
            var txtDialogDescription = view.FindViewById<TextView>(Resource.Id.txtDialogDescription);

            Button btnDialogContinuar = view.FindViewById<Button>(Resource.Id.btnDialogContinuar);
            Button btnDialogSalir = view.FindViewById<Button>(Resource.Id.btnDialogSalir);


            btnDialogContinuar.Click += (o, e) =>
            {
                
                dialog.Dismiss();
                btnAction();
            };

            btnDialogSalir.Click += (o, e) =>
            {
                dialog.Dismiss();
            };
            txtDialogDescription.Text = description.GetLocalizedString();
            btnDialogContinuar.Text = btnTitle.GetLocalizedString();
            btnDialogSalir.Text = btnCancel.GetLocalizedString();
            dialog.SetContent(view);
            var transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "webview_dialog");
        }

        /// <summary>
        /// The load starts before the presenter is told that loading began; OnPageFinished later
        /// reports the finish.
        /// </summary>
        public void OpenUrl(string url)
        {
            this.webview.LoadUrl(url);
            presenter.StartLoadingUrl();
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type, System.Action btnClose = null)
        {
            // Delegates to the shared helper in Extensions, which does not show anything for
            // "error_401" or while the fragment is not attached.
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type, btnClose);
        }

        public class MyWebViewClient : WebViewClient
        {

            private WebXatbotFragment webDialogFragment;
            public MyWebViewClient(WebXatbotFragment webDialogFragment)
            {
                this.webDialogFragment = webDialogFragment;
            }

            /// <summary>
            /// Returns true so the WebView never loads the link itself; presenter.NavigateTo
            /// decides what happens. Worked case: after a finished page finishLoading is true, so
            /// redirect stays false and the next finish is reported; during an unfinished load,
            /// redirect becomes true and the next OnPageFinished only clears it.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                if (!this.webDialogFragment.finishLoading)
                {
                    this.webDialogFragment.redirect = true;
                }

                this.webDialogFragment.finishLoading = false;
                this.webDialogFragment.presenter.NavigateTo(url);
                return true;
            }

            /// <summary>
            /// Runs for every resource the page loads, so these scripts are re-applied many times
            /// while the page builds and keep stripping elements that appear late.
            /// </summary>
            public override void OnLoadResource(WebView view, string url)
            {
                base.OnLoadResource(view, url);
                // Removes the first footer element from the page.
                view.EvaluateJavascript("javascript:(function() { " +
                          "var footer = document.getElementsByTagName('footer')[0];" +
                          "footer.parentNode.removeChild(footer);" +

                          "})()", null);

                // An mf-header element is kept but emptied; when there is none, the first header
                // element is removed instead.
                view.EvaluateJavascript("javascript:(function() { " +
                          "var mfHeaderElement = document.getElementsByTagName('mf-header')[0]; " +
                          "if (mfHeaderElement) { " +
                          "   while (mfHeaderElement.firstChild) { mfHeaderElement.removeChild(mfHeaderElement.firstChild); } " +
                          "} else { " +
                          "var head = document.getElementsByTagName('header')[0]; " +
                          "head.parentNode.removeChild(head); }" +
                          "})() ", null);

                // Removes the element with this title attribute; the next script does the same for
                // the other title.
                view.EvaluateJavascript("javascript:(function() { " +
                          "var node = document.querySelector('[title=\"Tornar\"]');" +
                          "node.parentNode.removeChild(node);" +
                          "})()", null);

                view.EvaluateJavascript("javascript:(function() { " +
                         "var node = document.querySelector('[title=\"Volver\"]');" +
                         "node.parentNode.removeChild(node);" +
                         "})()", null);
            }

            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                // Only main-frame failures from host lookup, timeout, connection or a disconnected
                // network are reported; sub-resource errors and other codes are ignored.
                if (request.IsForMainFrame && (error.ErrorCode == ClientError.HostLookup || error.ErrorCode == ClientError.Timeout || error.ErrorCode == ClientError.Connect || error.DescriptionFormatted.ToString().Contains("ERR_INTERNET_DISCONNECTED")))
                {
                    // Logs the description, error code and URL before the presenter is told to
                    // show the web-view error.
                    webDialogFragment.presenter.OnErrorOccurred("WebviewError: " + error.Description + " ( " + error.ErrorCode.ToString() + ") " + request.Url?.ToString());
                    webDialogFragment.presenter.WebviewError();
                }
            }

            public override void OnPageFinished(WebView view, string url)
            {
                // Calls the page's maximizeWidget function after every finished load, whether or
                // not the finish is reported.
                view.EvaluateJavascript("javascript: maximizeWidget();", null);
                if (!this.webDialogFragment.redirect)
                {
                    this.webDialogFragment.finishLoading = true;
                    this.webDialogFragment.presenter.FinishLoadingUrl();
                }
                else
                {
                    this.webDialogFragment.redirect = false;
                }
            }
        }
        private class FileChooserWebChromeClient : WebChromeClient
        {
            private Action<IValueCallback, WebChromeClient.FileChooserParams> callback;

            public FileChooserWebChromeClient(Action<IValueCallback, WebChromeClient.FileChooserParams> callback)
            {
                this.callback = callback;
            }

            public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, WebChromeClient.FileChooserParams fileChooserParams)
            {
                // Returning true tells the WebView that the app now owns filePathCallback and will
                // answer it.
                callback(filePathCallback, fileChooserParams);

                return true;
            }
        }

        /// <summary>
        /// Download entry point from the WebView; the order of checks matters because blob and data
        /// URLs must not reach DownloadFile.
        /// </summary>
        public void OnDownloadStart(string url, string userAgent,
            string contentDisposition, string mimetype,
            long contentLength)
        {
            if (url.StartsWith("blob"))
            {
                // Blob URLs can only be read inside the page, so the generated script fetches the
                // blob and passes it back through GetBase64FromBlobData.
                string webUrl = JavaScriptInterface.GetBase64StringFromBlobUrl(url);

                // Execute JS function to convert Blob to Base64
                webview.LoadUrl(webUrl);
            }
            else if (url.StartsWith("data:application/pdf;base64,"))
            {
                // Strips the data URL header and leaves the raw base64 text of the PDF.
                var base64Pdf =  url.Replace("data:application/pdf;base64,", "");
                
                presenter.BlobFileDownloaded(base64Pdf);
            }
            else
            {
                presenter.DownloadFile(url);
            }
        }

        public class JavaScriptInterface : Java.Lang.Object
        {
            AndroidX.Fragment.App.FragmentActivity context;
            WebXatbotPresenter webPresenter;
            public JavaScriptInterface(AndroidX.Fragment.App.FragmentActivity context, WebXatbotPresenter webPresenter)
            {
                this.context = context;
                this.webPresenter = webPresenter;
            }

            /// <summary>
            /// Both attributes are needed for page JavaScript to call this method by name on the
            /// "Android" object.
            /// </summary>
            [Android.Webkit.JavascriptInterface]
            [Java.Interop.Export()]
            public void GetBase64FromBlobData(string base64Data)
            {
                // Keeps only the text after the first comma, so "data:application/pdf;base64,QUJD"
                // becomes "QUJD". If there is no comma, IndexOf gives -1 and the whole string is
                // used. Decoding and re-encoding throws FormatException on invalid base64.
                var base64Pdf = Convert.ToBase64String(
                    Convert.FromBase64String(base64Data.Substring(base64Data.IndexOf(',') + 1)));
                webPresenter.BlobFileDownloaded(base64Pdf);
            }

            /// <summary>
            /// Returns a javascript: URL that, when loaded, fetches the blob with XMLHttpRequest,
            /// reads it as a data URL, and passes the result to Android.GetBase64FromBlobData.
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

                // For anything that is not a blob URL, the returned script only writes a console
                // message.
                return "javascript: console.log('It is not a Blob URL');";
            }
        }
    }
}
