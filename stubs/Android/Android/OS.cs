// Stand-in for Mono.Android's Android.OS, Android.Net, Android.Util and Android.Database: bundles,
// the build version, handlers on the main thread (Android.App.ActivityThread), URIs.
using Android.Runtime;

namespace Android.OS
{
	public partial class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public Bundle () { }
		internal void Put (string key, object value) => values [key] = value;
		public object Get (string key) => values.TryGetValue (key, out var v) ? v : null;
		T Get<T> (string key, T def) => values.TryGetValue (key, out var v) && v is T t ? t : def;
		public ICollection<string> KeySet () => values.Keys.ToList ();
		public bool ContainsKey (string key) => values.ContainsKey (key);
		public bool IsEmpty => values.Count == 0;
		public int Size () => values.Count;
		public void Remove (string key) => values.Remove (key);
		public void PutString (string key, string value) => Put (key, value);
		public void PutInt (string key, int value) => Put (key, value);
		public void PutLong (string key, long value) => Put (key, value);
		public void PutBoolean (string key, bool value) => Put (key, value);
		public void PutDouble (string key, double value) => Put (key, value);
		public void PutFloat (string key, float value) => Put (key, value);
		public void PutParcelable (string key, IParcelable value) => Put (key, value);
		public void PutStringArray (string key, string[] value) => Put (key, value);
		public void PutStringArrayList (string key, IList<string> value) => Put (key, value);
		public void PutBundle (string key, Bundle value) => Put (key, value);
		public string GetString (string key) => Get<string> (key, null);
		public string GetString (string key, string defaultValue) => Get (key, defaultValue);
		public int GetInt (string key) => Get (key, 0);
		public int GetInt (string key, int defaultValue) => Get (key, defaultValue);
		public long GetLong (string key) => Get (key, 0L);
		public long GetLong (string key, long defaultValue) => Get (key, defaultValue);
		public bool GetBoolean (string key) => Get (key, false);
		public bool GetBoolean (string key, bool defaultValue) => Get (key, defaultValue);
		public double GetDouble (string key) => Get (key, 0d);
		public float GetFloat (string key) => Get (key, 0f);
		public string[] GetStringArray (string key) => Get<string[]> (key, null);
		public IList<string> GetStringArrayList (string key) => Get<IList<string>> (key, null);
		public Bundle GetBundle (string key) => Get<Bundle> (key, null);
		public Java.Lang.Object GetParcelable (string key) => Get<Java.Lang.Object> (key, null);
	}

	public partial interface IParcelable : IJavaObject { }

	public enum BuildVersionCodes
	{
		Base = 1, Kitkat = 19, Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33, UpsideDownCake = 34, VanillaIceCream = 35,
	}

	public static partial class Build
	{
		public static string Manufacturer => "stand-in";
		public static string Model => "stand-in";
		public static string Brand => "stand-in";
		public static string Device => "stand-in";
		public static string Product => "stand-in";
		public static partial class VERSION
		{
			public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.VanillaIceCream;
			public static string Release => "15";
			public static int PreviewSdkInt => 0;
		}
		public static partial class VERSION_CODES
		{
			public const int M = 23, N = 24, O = 26, P = 28, Q = 29, R = 30, S = 31, Tiramisu = 33;
		}
	}

	public partial class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get; } = new Looper ();
		public static Looper MyLooper () => MainLooper;
		public static void Prepare () { }
	}

	/// <summary>Posts to the main thread (Android.App.ActivityThread).</summary>
	public partial class Handler : Java.Lang.Object
	{
		public Handler () { }
		public Handler (Looper looper) { }
		public bool Post (Action action) { App.ActivityThread.Post (action); return true; }
		public bool Post (Java.Lang.IRunnable r) { App.ActivityThread.Post (r.Run); return true; }
		public bool PostDelayed (Action action, long delayMillis) { App.ActivityThread.PostDelayed (action, delayMillis); return true; }
		public bool PostDelayed (Java.Lang.IRunnable r, long delayMillis) { App.ActivityThread.PostDelayed (r.Run, delayMillis); return true; }
		public void RemoveCallbacksAndMessages (Java.Lang.Object token) { }
		public void RemoveCallbacks (Java.Lang.IRunnable r) { }
	}

	public static partial class Environment
	{
		/// <summary>Where the app's files and cache live on this machine.</summary>
		public static string DataRoot { get; set; } = System.IO.Path.Combine (System.IO.Path.GetTempPath (), "android-standin");
		public const string DirectoryDownloads = "Download";
		public const string DirectoryDocuments = "Documents";
		public const string DirectoryPictures = "Pictures";
		public static Java.IO.File ExternalStorageDirectory => Dir ("sdcard");
		public static Java.IO.File GetExternalStoragePublicDirectory (string type) => Dir ("sdcard/" + type);
		public static string ExternalStorageState => "mounted";
		public const string MediaMounted = "mounted";
		static Java.IO.File Dir (string name)
		{
			var path = System.IO.Path.Combine (DataRoot, name);
			System.IO.Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}
	}

	public partial class CancellationSignal : Java.Lang.Object
	{
		public bool IsCanceled { get; private set; }
		public void Cancel () => IsCanceled = true;
	}

	public partial class ParcelFileDescriptor : Java.Lang.Object
	{
		public const int ModeReadOnly = 0x10000000;
		public string Path { get; private set; }
		public static ParcelFileDescriptor Open (Java.IO.File file, ParcelFileMode mode) => new ParcelFileDescriptor { Path = file.AbsolutePath };
		public void Close () { }
	}

	[Flags] public enum ParcelFileMode { ReadOnly = 0x10000000, WriteOnly = 0x20000000, ReadWrite = 0x30000000, Create = 0x08000000, Truncate = 0x04000000 }

	public partial class StrictMode : Java.Lang.Object
	{
		public static void SetVmPolicy (VmPolicy policy) { }
		public partial class VmPolicy : Java.Lang.Object
		{
			public partial class Builder : Java.Lang.Object
			{
				public VmPolicy Build () => new VmPolicy ();
			}
		}
	}
}

namespace Android.Net
{
	public partial class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly string text;
		Uri (string text) { this.text = text; }
		public static Uri Parse (string uriString) => uriString == null ? null : new Uri (uriString);
		public static Uri FromFile (Java.IO.File file) => new Uri ("file://" + file.AbsolutePath);
		public static Uri Empty { get; } = new Uri ("");
		public static Uri FromParts (string scheme, string ssp, string fragment) => new Uri (scheme + ":" + ssp + (fragment == null ? "" : "#" + fragment));
		public static string Encode (string s) => System.Uri.EscapeDataString (s ?? "");
		System.Uri Sys => System.Uri.TryCreate (text, UriKind.Absolute, out var u) ? u : null;
		public string Scheme => Sys?.Scheme ?? (text.Contains (':') ? text.Substring (0, text.IndexOf (':')) : null);
		public string Host => Sys?.Host;
		public string Path => Sys != null ? System.Uri.UnescapeDataString (Sys.AbsolutePath) : text;
		public string Query => Sys?.Query.TrimStart ('?');
		public string Fragment => Sys?.Fragment.TrimStart ('#');
		public string LastPathSegment => Path?.TrimEnd ('/').Split ('/').LastOrDefault ();
		public IList<string> PathSegments => (Path ?? "").Split ('/', StringSplitOptions.RemoveEmptyEntries).ToList ();
		public string GetQueryParameter (string key)
		{
			foreach (var part in (Query ?? "").Split ('&')) {
				var kv = part.Split ('=', 2);
				if (System.Uri.UnescapeDataString (kv [0]) == key)
					return kv.Length > 1 ? System.Uri.UnescapeDataString (kv [1].Replace ('+', ' ')) : "";
			}
			return null;
		}
		public override string ToString () => text;
		public override bool Equals (object obj) => obj is Uri u && u.text == text;
		public override int GetHashCode () => text.GetHashCode ();
	}

	public partial class ConnectivityManager : Java.Lang.Object
	{
		public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo ();
		public Network ActiveNetwork { get; } = new Network ();
		public NetworkCapabilities GetNetworkCapabilities (Network network) => new NetworkCapabilities ();
	}

	public partial class Network : Java.Lang.Object { }
	public partial class NetworkInfo : Java.Lang.Object { public bool IsConnected => true; }
	public enum TransportType { Cellular = 0, Wifi = 1, Ethernet = 3 }
	public enum NetCapability { Internet = 12, Validated = 16 }
	public partial class NetworkCapabilities : Java.Lang.Object
	{
		public bool HasTransport (TransportType transportType) => transportType == TransportType.Wifi;
		public bool HasCapability (NetCapability capability) => true;
	}

	namespace Http
	{
		public partial class SslError : Java.Lang.Object
		{
			public string Url { get; set; }
		}
	}
}

namespace Android.Util
{
	public partial interface IAttributeSet : IJavaObject
	{
		int AttributeCount { get; }
		string GetAttributeName (int index);
		string GetAttributeValue (int index);
		string GetAttributeValue (string namespaceUri, string name);
	}

	public partial class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 2.625f;
		public float ScaledDensity { get; set; } = 2.625f;
		public int DensityDpi { get; set; } = 420;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 2340;
		public float Xdpi { get; set; } = 420;
		public float Ydpi { get; set; } = 420;
	}

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public partial class TypedValue : Java.Lang.Object
	{
		public int Data { get; set; }
		public int ResourceId { get; set; }
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics) =>
			unit == ComplexUnitType.Px ? value : unit == ComplexUnitType.Sp ? value * metrics.ScaledDensity : value * metrics.Density;
	}

	public static partial class Log
	{
		public static int Debug (string tag, string msg) => 0;
		public static int Info (string tag, string msg) => 0;
		public static int Warn (string tag, string msg) => 0;
		public static int Error (string tag, string msg) { Console.Error.WriteLine ($"E/{tag}: {msg}"); return 0; }
		public static int Verbose (string tag, string msg) => 0;
	}

	public partial class Base64 : Java.Lang.Object
	{
		public static byte[] Decode (string str, Base64Flags flags) => Convert.FromBase64String (str);
		public static string EncodeToString (byte[] input, Base64Flags flags) => Convert.ToBase64String (input);
	}

	[Flags] public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8 }

	public partial class Size : Java.Lang.Object
	{
		public Size (int width, int height) { Width = width; Height = height; }
		public int Width { get; }
		public int Height { get; }
	}

	public partial class Patterns : Java.Lang.Object
	{
		public static Java.Util.Regex.Pattern EmailAddress { get; } = Java.Util.Regex.Pattern.Compile (@"[a-zA-Z0-9\+\.\_\%\-\+]{1,256}\@[a-zA-Z0-9][a-zA-Z0-9\-]{0,64}(\.[a-zA-Z0-9][a-zA-Z0-9\-]{0,25})+");
		public static Java.Util.Regex.Pattern Phone { get; } = Java.Util.Regex.Pattern.Compile (@"(\+[0-9]+[\- \.]*)?(\([0-9]+\)[\- \.]*)?([0-9][0-9\- \.]+[0-9])");
		public static Java.Util.Regex.Pattern WebUrl { get; } = Java.Util.Regex.Pattern.Compile (@"(https?://)?[a-zA-Z0-9\-\.]+\.[a-zA-Z]{2,}(/\S*)?");
	}
}

namespace Android.Database
{
	public partial interface ICursor : IJavaObject
	{
		bool MoveToFirst ();
		int GetColumnIndex (string columnName);
		string GetString (int columnIndex);
		long GetLong (int columnIndex);
		void Close ();
	}
}
