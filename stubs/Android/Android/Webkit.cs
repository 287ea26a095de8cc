// Stand-in for Mono.Android's Android.Webkit: a web view that records the page it shows (no
// browser engine): loading a URL tells its client the page started and finished, and a page that
// refreshes to another address (a meta refresh, fetched with a plain GET) goes on to it; scripts run
// nowhere and hand back "null", except that reading the document's HTML gives the page's source.
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Webkit
{
	public enum CacheModes { Default = -1, NoCache = 2, CacheElseNetwork = 1, CacheOnly = 3 }
	public enum MixedContentHandling { AlwaysAllow = 0, NeverAllow = 1, CompatibilityMode = 2 }

	/// <summary>Marks a method a page's script may call through AddJavascriptInterface.</summary>
	[AttributeUsage (AttributeTargets.Method)]
	public sealed partial class JavascriptInterfaceAttribute : Attribute { }

	public partial class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool SaveFormData { get; set; }
		public bool SavePassword { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool DisplayZoomControls { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public bool AllowFileAccess { get; set; }
		public bool AllowContentAccess { get; set; }
		public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
		public bool DatabaseEnabled { get; set; }
		public bool MediaPlaybackRequiresUserGesture { get; set; }
		public bool LoadsImagesAutomatically { get; set; }
		public bool AllowUniversalAccessFromFileURLs { get; set; }
		public bool AllowFileAccessFromFileURLs { get; set; }
		public CacheModes CacheMode { get; set; }
		public MixedContentHandling MixedContentMode { get; set; }
		public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 15) stand-in";
		public int TextZoom { get; set; } = 100;
		public void SetAppCacheEnabled (bool flag) { }
		public void SetSupportZoom (bool support) { }
		public void SetSupportMultipleWindows (bool support) { }
		public void SetGeolocationEnabled (bool flag) { }
		public void SetRenderPriority (RenderPriority priority) { }
		public enum RenderPriority { Normal = 0, High = 1, Low = 2 }
	}

	public partial interface IValueCallback : IJavaObject
	{
		void OnReceiveValue (Java.Lang.Object value);
	}

	public partial interface IDownloadListener : IJavaObject
	{
		void OnDownloadStart (string url, string userAgent, string contentDisposition, string mimetype, long contentLength);
	}

	public partial interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
		bool IsForMainFrame { get; }
		string Method { get; }
		IDictionary<string, string> RequestHeaders { get; }
		bool HasGesture { get; }
		bool IsRedirect { get; }
	}

	class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
	{
		public WebResourceRequest (string url) { Url = Android.Net.Uri.Parse (url); }
		public Android.Net.Uri Url { get; }
		public bool IsForMainFrame => true;
		public string Method => "GET";
		public IDictionary<string, string> RequestHeaders { get; } = new Dictionary<string, string> ();
		public bool HasGesture => true;
		public bool IsRedirect => false;
	}

	public partial class WebResourceError : Java.Lang.Object
	{
		public WebResourceError (int errorCode, string description) { ErrorCode = (ClientError) errorCode; Description = description; }
		public ClientError ErrorCode { get; }
		public string Description { get; }
		public Java.Lang.ICharSequence DescriptionFormatted => new Java.Lang.String (Description ?? "");
	}

	public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Timeout = -8, BadUrl = -12 }

	public partial class WebResourceResponse : Java.Lang.Object
	{
		public WebResourceResponse (string mimeType, string encoding, System.IO.Stream data) { }
	}

	public partial class ClientCertRequest : Java.Lang.Object
	{
		public string Host { get; set; }
		public int Port { get; set; }
		public string[] GetKeyTypes () => new [] { "RSA" };
		public bool Handled { get; private set; }
		public void Proceed (Java.Security.IPrivateKey privateKey, Java.Security.Cert.X509Certificate[] chain) => Handled = true;
		public void Cancel () => Handled = true;
		public void Ignore () => Handled = true;
	}

	public partial class SslErrorHandler : Java.Lang.Object
	{
		public void Proceed () { }
		public void Cancel () { }
	}

	public partial class WebViewClient : Java.Lang.Object
	{
		public WebViewClient () { }
		protected WebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) => false;
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading (view, request.Url?.ToString ());
		public virtual void OnPageStarted (WebView view, string url, Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual void OnLoadResource (WebView view, string url) { }
		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error) { }
		public virtual void OnReceivedHttpError (WebView view, IWebResourceRequest request, WebResourceResponse errorResponse) { }
		public virtual void OnReceivedSslError (WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) => handler.Cancel ();
		public virtual void OnReceivedClientCertRequest (WebView view, ClientCertRequest request) => request.Cancel ();
		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request) => null;
	}

	public partial class WebChromeClient : Java.Lang.Object
	{
		public WebChromeClient () { }
		protected WebChromeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void OnProgressChanged (WebView view, int newProgress) { }
		public virtual bool OnShowFileChooser (WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;
		public virtual bool OnJsAlert (WebView view, string url, string message, JsResult result) => false;
		public virtual void OnReceivedTitle (WebView view, string title) { }
		public virtual bool OnConsoleMessage (ConsoleMessage consoleMessage) => false;

		public abstract partial class FileChooserParams : Java.Lang.Object
		{
			public abstract Intent CreateIntent ();
			public abstract string[] GetAcceptTypes ();
			public abstract bool IsCaptureEnabled { get; }
			public abstract string FilenameHint { get; }
			public abstract FileChooserMode Mode { get; }
			public static Android.Net.Uri[] ParseResult (int resultCode, Intent data) => data?.Data == null ? null : new [] { data.Data };
		}
	}

	public enum FileChooserMode { Open = 0, OpenMultiple = 1, Save = 3 }
	public partial class JsResult : Java.Lang.Object { public void Confirm () { } public void Cancel () { } }
	public partial class ConsoleMessage : Java.Lang.Object { }

	/// <summary>A web view: holds the URL it shows and its history, and calls its clients.</summary>
	public partial class WebView : FrameLayout
	{
		readonly List<string> history = new List<string> ();
		readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object> ();

		public WebView (Context context) : base (context) { }
		public WebView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public WebView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public WebSettings Settings { get; } = new WebSettings ();
		public WebViewClient WebViewClient { get; private set; } = new WebViewClient ();
		public WebChromeClient WebChromeClient { get; private set; }
		public IDownloadListener DownloadListener { get; private set; }
		public string Url => history.Count == 0 ? null : history [history.Count - 1];
		public string OriginalUrl => Url;
		public string Title { get; private set; }
		public int Progress { get; private set; }
		/// <summary>The HTML last loaded with LoadData/LoadDataWithBaseURL.</summary>
		public string Data { get; private set; }
		public IReadOnlyDictionary<string, Java.Lang.Object> JavascriptInterfaces => interfaces;

		public static void SetWebContentsDebuggingEnabled (bool enabled) { }
		public void SetWebViewClient (WebViewClient client) => WebViewClient = client;
		public void SetWebChromeClient (WebChromeClient client) => WebChromeClient = client;
		public void SetDownloadListener (IDownloadListener listener) => DownloadListener = listener;
		public void AddJavascriptInterface (Java.Lang.Object @object, string name) => interfaces [name] = @object;
		public void RemoveJavascriptInterface (string name) => interfaces.Remove (name);

		public void LoadUrl (string url) => LoadUrl (url, null);
		public void LoadUrl (string url, IDictionary<string, string> additionalHttpHeaders)
		{
			if (url != null && url.StartsWith ("javascript:")) return;
			Show (url);
		}

		public void LoadData (string data, string mimeType, string encoding) { Data = data; Show ("data:" + mimeType); }
		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) { Data = data; Show (baseUrl ?? "about:blank"); }
		public void PostUrl (string url, byte[] postData) => Show (url);

		/// <summary>A tap on a link in the page: the client may take it over, else the view loads it.</summary>
		public void Navigate (string url)
		{
			if (WebViewClient.ShouldOverrideUrlLoading (this, new WebResourceRequest (url))) return;
			Show (url);
		}

		void Show (string url)
		{
			history.Add (url);
			Progress = 0;
			WebViewClient.OnPageStarted (this, url, null);
			Post (() => {
				if (Url != url) return;
				Progress = 100;
				WebChromeClient?.OnProgressChanged (this, 100);
				WebViewClient.OnPageFinished (this, url);
			});
			// A page that sends the browser on (<meta http-equiv="refresh" content="N;url=...">) is fetched and followed.
			if (url != null && url.StartsWith ("http"))
				Task.Run (async () => {
					string html = null;
					try { html = await http.GetStringAsync (url); } catch (System.Net.Http.HttpRequestException) { }
					var next = html == null ? null : System.Text.RegularExpressions.Regex.Match (html, "http-equiv=\"refresh\" content=\"[0-9]*;\\s*url=([^\"]+)\"", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
					if (next is { Success: true })
						Post (() => { if (Url == url) Navigate (new Uri (new Uri (url), System.Net.WebUtility.HtmlDecode (next.Groups [1].Value)).ToString ()); });
				});
		}

		static readonly System.Net.Http.HttpClient http = new System.Net.Http.HttpClient ();

		/// <summary>
		/// No script runs: one that reads the document's HTML gets the page's source (a plain GET of
		/// the URL shown), as a JavaScript string value; any other gets "null".
		/// </summary>
		public void EvaluateJavascript (string script, IValueCallback resultCallback)
		{
			if (resultCallback == null) return;
			var url = Url;
			if (script != null && script.Contains ("return") && script.Contains ("HTML") && url != null && url.StartsWith ("http")) {
				Task.Run (async () => {
					string html = null;
					try { html = await http.GetStringAsync (url); } catch (System.Net.Http.HttpRequestException) { }
					Post (() => resultCallback.OnReceiveValue (new Java.Lang.String (html == null ? "null" : System.Text.Json.JsonSerializer.Serialize (html, new System.Text.Json.JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))));
				});
				return;
			}
			Post (() => resultCallback.OnReceiveValue (new Java.Lang.String ("null")));
		}

		public bool CanGoBack () => history.Count > 1;
		public void GoBack ()
		{
			if (!CanGoBack ()) return;
			history.RemoveAt (history.Count - 1);
			var url = Url;
			history.RemoveAt (history.Count - 1);
			Show (url);
		}
		public bool CanGoForward () => false;
		public void GoForward () { }
		public void Reload () { if (Url != null) { var url = Url; history.RemoveAt (history.Count - 1); Show (url); } }
		public void StopLoading () { }
		public void ClearCache (bool includeDiskFiles) { }
		public void ClearFormData () { }
		public void ClearHistory () { var url = Url; history.Clear (); if (url != null) history.Add (url); }
		public void ClearSslPreferences () { }
		public void ClearMatches () { }
		public void Destroy () { }
		public void OnPause () { }
		public void OnResume () { }
		public void SetInitialScale (int scaleInPercent) { }
		public void SetLayerType (LayerType layerType, Paint paint, bool unused) { }
		public WebBackForwardList CopyBackForwardList () => new WebBackForwardList (history);
	}

	public partial class WebBackForwardList : Java.Lang.Object
	{
		readonly List<string> items;
		internal WebBackForwardList (List<string> items) { this.items = items.ToList (); }
		public int Size => items.Count;
		public int CurrentIndex => items.Count - 1;
	}

	public partial class CookieSyncManager : Java.Lang.Object
	{
		public static CookieSyncManager Instance { get; private set; }
		public static CookieSyncManager CreateInstance (Context context) => Instance ??= new CookieSyncManager ();
		public void Sync () { }
		public void StartSync () { }
		public void StopSync () { }
	}

	public partial class CookieManager : Java.Lang.Object
	{
		readonly Dictionary<string, List<string>> cookies = new Dictionary<string, List<string>> ();
		public static CookieManager Instance { get; } = new CookieManager ();
		public bool AcceptCookie () => true;
		public void SetAcceptCookie (bool accept) { }
		public void SetAcceptThirdPartyCookies (WebView webview, bool accept) { }
		public void SetCookie (string url, string value) { lock (cookies) { if (!cookies.TryGetValue (url, out var l)) cookies [url] = l = new List<string> (); l.Add (value); } }
		public string GetCookie (string url) { lock (cookies) return cookies.TryGetValue (url, out var l) ? string.Join ("; ", l) : null; }
		public bool HasCookies => cookies.Count > 0;
		public void RemoveAllCookie () { lock (cookies) cookies.Clear (); }
		public void RemoveAllCookies (IValueCallback callback) { lock (cookies) cookies.Clear (); callback?.OnReceiveValue (Java.Lang.Boolean.True); }
		public void RemoveSessionCookie () { lock (cookies) cookies.Clear (); }
		public void RemoveSessionCookies (IValueCallback callback) { lock (cookies) cookies.Clear (); }
		public void Flush () { }
	}

	public static partial class URLUtil
	{
		public static string GuessFileName (string url, string contentDisposition, string mimeType) => System.IO.Path.GetFileName (new System.Uri (url).AbsolutePath);
		public static bool IsValidUrl (string url) => System.Uri.TryCreate (url, UriKind.Absolute, out _);
		public static bool IsNetworkUrl (string url) => url != null && (url.StartsWith ("http://") || url.StartsWith ("https://"));
	}

	public partial class MimeTypeMap : Java.Lang.Object
	{
		public static MimeTypeMap Singleton { get; } = new MimeTypeMap ();
		public static string GetFileExtensionFromUrl (string url) => System.IO.Path.GetExtension (url)?.TrimStart ('.');
		public string GetMimeTypeFromExtension (string extension) => extension?.ToLowerInvariant () switch { "pdf" => "application/pdf", "png" => "image/png", "jpg" or "jpeg" => "image/jpeg", "p12" or "pfx" => "application/x-pkcs12", _ => null };
		public string GetExtensionFromMimeType (string mimeType) => mimeType switch { "application/pdf" => "pdf", "image/png" => "png", "image/jpeg" => "jpg", _ => null };
	}
}
