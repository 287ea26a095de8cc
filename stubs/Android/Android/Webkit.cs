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
	public enum CacheModes { Default = -1, NoCache = 2 }

	/// <summary>Marks a method a page's script may call through AddJavascriptInterface.</summary>
	[AttributeUsage (AttributeTargets.Method)]
	public sealed partial class JavascriptInterfaceAttribute : Attribute { }

	public partial class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool SaveFormData { get; set; }
		public bool SavePassword { get; set; }
		public CacheModes CacheMode { get; set; }
		public void SetAppCacheEnabled (bool flag) { }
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
	}

	/// <summary>
	/// Every request here claims the main frame, even for a page reached by following a refresh.
	/// </summary>
	class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
	{
		public WebResourceRequest (string url) { Url = Android.Net.Uri.Parse (url); }
		public Android.Net.Uri Url { get; }
		public bool IsForMainFrame => true;
	}

	public partial class WebResourceError : Java.Lang.Object
	{
		public WebResourceError (int errorCode, string description) { ErrorCode = (ClientError) errorCode; Description = description; }
		public ClientError ErrorCode { get; }
		public string Description { get; }
		public Java.Lang.ICharSequence DescriptionFormatted => new Java.Lang.String (Description ?? "");
	}

	public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Timeout = -8 }

	public partial class ClientCertRequest : Java.Lang.Object
	{
		public string Host { get; set; }
		public int Port { get; set; }
		public bool Handled { get; private set; }
		public void Proceed (Java.Security.IPrivateKey privateKey, Java.Security.Cert.X509Certificate[] chain) => Handled = true;
		public void Cancel () => Handled = true;
		public void Ignore () => Handled = true;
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
		/// <summary>
		/// Cancelling by default matches Android's WebViewClient; Handled only records that one of
		/// the three answers was given.
		/// </summary>
		public virtual void OnReceivedClientCertRequest (WebView view, ClientCertRequest request) => request.Cancel ();
	}

	public partial class WebChromeClient : Java.Lang.Object
	{
		public WebChromeClient () { }
		protected WebChromeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void OnProgressChanged (WebView view, int newProgress) { }
		public virtual bool OnShowFileChooser (WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;

		public abstract partial class FileChooserParams : Java.Lang.Object
		{
			public abstract Intent CreateIntent ();
		}
	}

	/// <summary>A web view: holds the URL it shows and its history, and calls its clients.</summary>
	public partial class WebView : FrameLayout
	{
		readonly List<string> history = new List<string> ();

		public WebView (Context context) : base (context) { }
		public WebView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public WebView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public WebSettings Settings { get; } = new WebSettings ();
		public WebViewClient WebViewClient { get; private set; } = new WebViewClient ();
		public WebChromeClient WebChromeClient { get; private set; }
		public string Url => history.Count == 0 ? null : history [history.Count - 1];

		public void SetWebViewClient (WebViewClient client) => WebViewClient = client;
		public void SetWebChromeClient (WebChromeClient client) => WebChromeClient = client;
		/// <summary>
		/// Both registrations are dropped, so no download is reported and no script can call the
		/// object.
		/// </summary>
		public void SetDownloadListener (IDownloadListener listener) { }
		public void AddJavascriptInterface (Java.Lang.Object @object, string name) { }

		public void LoadUrl (string url) => LoadUrl (url, null);
		public void LoadUrl (string url, IDictionary<string, string> additionalHttpHeaders)
		{
			// Android runs a javascript: URL in the current page, while this stub ignores it
			// entirely, leaving history and clients untouched.
			if (url != null && url.StartsWith ("javascript:")) return;
			Show (url);
		}

		/// <summary>A tap on a link in the page: the client may take it over, else the view loads it.</summary>
		public void Navigate (string url)
		{
			if (WebViewClient.ShouldOverrideUrlLoading (this, new WebResourceRequest (url))) return;
			Show (url);
		}

		void Show (string url)
		{
			history.Add (url);
			WebViewClient.OnPageStarted (this, url, null);
			// OnPageFinished runs later on the posted queue, and only if no other page was shown
			// meanwhile; progress is reported once, at 100.
			Post (() => {
				if (Url != url) return;
				WebChromeClient?.OnProgressChanged (this, 100);
				WebViewClient.OnPageFinished (this, url);
			});
			// A page that sends the browser on (<meta http-equiv="refresh" content="N;url=...">) is fetched and followed.
			if (url != null && url.StartsWith ("http"))
				Task.Run (async () => {
					string html = null;
					// A failed fetch is swallowed and OnReceivedError is never called, unlike
					// Android, which reports load errors to the client.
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
		public void ClearCache (bool includeDiskFiles) { }
		public void ClearFormData () { }
		public void ClearHistory () { var url = Url; history.Clear (); if (url != null) history.Add (url); }
		public void ClearSslPreferences () { }
		public void OnPause () { }
		public void OnResume () { }
	}

	public partial class CookieSyncManager : Java.Lang.Object
	{
		public static CookieSyncManager Instance { get; private set; }
		/// <summary>
		/// Instance stays null until CreateInstance runs, while Android's getInstance throws
		/// IllegalStateException in that case.
		/// </summary>
		public static CookieSyncManager CreateInstance (Context context) => Instance ??= new CookieSyncManager ();
		public void Sync () { }
		public void StartSync () { }
		public void StopSync () { }
	}

	public partial class CookieManager : Java.Lang.Object
	{
		readonly Dictionary<string, List<string>> cookies = new Dictionary<string, List<string>> ();
		public static CookieManager Instance { get; } = new CookieManager ();
		public void RemoveAllCookie () { lock (cookies) cookies.Clear (); }
		/// <summary>
		/// The callback runs at once with true, even when no cookie was stored; Android calls it
		/// later with whether any cookie was removed.
		/// </summary>
		public void RemoveAllCookies (IValueCallback callback) { lock (cookies) cookies.Clear (); callback?.OnReceiveValue (Java.Lang.Boolean.True); }
		public void RemoveSessionCookie () { lock (cookies) cookies.Clear (); }
		public void Flush () { }
	}
}
