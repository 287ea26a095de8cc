// Stand-in for Mono.Android's Java.Net.URL: the address text, parsed by System.Uri.
using Android.Runtime;

namespace Java.Net
{
	[Register ("java/net/URL", DoNotGenerateAcw = true)]
	public sealed partial class URL : Java.Lang.Object
	{
		readonly Uri uri;

		public URL (string spec)
		{
			uri = new Uri (spec);
		}

		public URL (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public string Protocol => uri?.Scheme;
		public string Host => uri?.Host;
		public int Port => uri == null || uri.IsDefaultPort ? -1 : uri.Port;
		public string Path => uri?.AbsolutePath;
		public string Query => uri == null || uri.Query.Length == 0 ? null : uri.Query.Substring (1);

		public override string ToString () => uri?.OriginalString ?? base.ToString ();
	}
}
