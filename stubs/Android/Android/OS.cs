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
		public bool ContainsKey (string key) => values.ContainsKey (key);
		public bool IsEmpty => values.Count == 0;
		public int Size () => values.Count;
		public void Remove (string key) => values.Remove (key);
		public void PutString (string key, string value) => Put (key, value);
		public string GetString (string key) => Get<string> (key, null);
		public string GetString (string key, string defaultValue) => Get (key, defaultValue);
		public long GetLong (string key) => Get (key, 0L);
		public long GetLong (string key, long defaultValue) => Get (key, defaultValue);
	}

	public partial interface IParcelable : IJavaObject { }
	public partial interface IBinder : IJavaObject { }

	public enum BuildVersionCodes
	{
		Base = 1, M = 23, N = 24, O = 26, P = 28, R = 30, S = 31, Tiramisu = 33, VanillaIceCream = 35,
	}

	public static partial class Build
	{
		/// <summary>
		/// Build fields return fixed text here instead of the device's values.
		/// </summary>
		public static string Model => "stand-in";
		public static string Brand => "stand-in";
		public static string Device => "stand-in";
		public static string Product => "stand-in";
		public static partial class VERSION
		{
			/// <summary>
			/// Settable here, unlike Android, where SDK_INT is a read-only field of the running
			/// device. Release is fixed at "15".
			/// </summary>
			public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.VanillaIceCream;
			public static string Release => "15";
		}
	}

	/// <summary>Posts to the main thread (Android.App.ActivityThread).</summary>
	public partial class Handler : Java.Lang.Object
	{
		public Handler () { }
		/// <summary>
		/// Every post goes to the single main-thread queue and reports true, whichever thread
		/// created the handler. Android binds a Handler to the creating thread's looper.
		/// </summary>
		public bool Post (Action action) { App.ActivityThread.Post (action); return true; }
		public bool Post (Java.Lang.IRunnable r) { App.ActivityThread.Post (r.Run); return true; }
		public bool PostDelayed (Action action, long delayMillis) { App.ActivityThread.PostDelayed (action, delayMillis); return true; }
		public bool PostDelayed (Java.Lang.IRunnable r, long delayMillis) { App.ActivityThread.PostDelayed (r.Run, delayMillis); return true; }
	}

	public static partial class Environment
	{
		/// <summary>Where the app's files and cache live on this machine.</summary>
		public static string DataRoot { get; set; } = System.IO.Path.Combine (System.IO.Path.GetTempPath (), "android-standin");
	}

	public partial class ParcelFileDescriptor : Java.Lang.Object
	{
		public string Path { get; private set; }
		/// <summary>
		/// The mode is ignored and no file is opened, so a missing file gives no
		/// FileNotFoundException as it would on Android.
		/// </summary>
		public static ParcelFileDescriptor Open (Java.IO.File file, ParcelFileMode mode) => new ParcelFileDescriptor { Path = file.AbsolutePath };
		public void Close () { }
	}

	[Flags] public enum ParcelFileMode { ReadOnly = 0x10000000, Create = 0x08000000 }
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
		System.Uri Sys => System.Uri.TryCreate (text, UriKind.Absolute, out var u) ? u : null;
		public string Scheme => Sys?.Scheme ?? (text.Contains (':') ? text.Substring (0, text.IndexOf (':')) : null);
		public string Host => Sys?.Host;
		public string Path => Sys != null ? System.Uri.UnescapeDataString (Sys.AbsolutePath) : text;
		public string Query => Sys?.Query.TrimStart ('?');
		public string Fragment => Sys?.Fragment.TrimStart ('#');
		public override string ToString () => text;
		public override bool Equals (object obj) => obj is Uri u && u.text == text;
		public override int GetHashCode () => text.GetHashCode ();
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
	}

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, In = 4 }

	public partial class TypedValue : Java.Lang.Object
	{
		public int Data { get; set; }
		public int ResourceId { get; set; }
		/// <summary>
		/// ComplexUnitType.In is multiplied by Density like dip. Android multiplies inches by xdpi.
		/// </summary>
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics) =>
			unit == ComplexUnitType.Px ? value : unit == ComplexUnitType.Sp ? value * metrics.ScaledDensity : value * metrics.Density;
	}

	public static partial class Log
	{
		/// <summary>
		/// Debug and Info discard the message. Only Error prints, to standard error.
		/// </summary>
		public static int Debug (string tag, string msg) => 0;
		public static int Info (string tag, string msg) => 0;
		public static int Error (string tag, string msg) { Console.Error.WriteLine ($"E/{tag}: {msg}"); return 0; }
	}

	public partial class Base64 : Java.Lang.Object
	{
		public static byte[] Decode (string str, Base64Flags flags) => Convert.FromBase64String (str);
		/// <summary>
		/// The flags are ignored. Android's Base64.DEFAULT inserts line breaks every 76 characters,
		/// while Convert.ToBase64String gives one line.
		/// </summary>
		public static string EncodeToString (byte[] input, Base64Flags flags) => Convert.ToBase64String (input);
	}

	[Flags] public enum Base64Flags { Default = 0 }

	public partial class Size : Java.Lang.Object
	{
		public Size (int width, int height) { Width = width; Height = height; }
		public int Width { get; }
		public int Height { get; }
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
