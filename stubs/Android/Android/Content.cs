// Stand-in for Mono.Android's Android.Content: contexts, intents, shared preferences, resources
// and the package manager, with plain in-process behaviour (no Android system behind them).
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	public partial class Context : Java.Lang.Object
	{
		public const string LayoutInflaterService = "layout_inflater";
		public const string InputMethodService = "input_method";
		public const string ClipboardService = "clipboard";
		public const string ConnectivityService = "connectivity";
		public const string NotificationService = "notification";
		public const string TelephonyService = "phone";
		public const string DownloadService = "download";
		public const string AccessibilityService = "accessibility";
		public const string LocationService = "location";
		public const string KeyguardService = "keyguard";

		public Context () { }
		public Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public virtual Context ApplicationContext => Application.Current ?? this;
		public virtual string PackageName => "cat.dradeto.app";
		public virtual Res.Resources Resources => Res.Resources.System;
		public virtual PM.PackageManager PackageManager => PM.PackageManager.Instance;
		public virtual ContentResolver ContentResolver { get; } = new ContentResolver ();
		public virtual Res.Resources.Theme Theme => new Res.Resources.Theme ();
		public virtual Java.IO.File CacheDir => AppDir ("cache");
		public virtual Java.IO.File FilesDir => AppDir ("files");
		public virtual Java.IO.File ExternalCacheDir => AppDir ("external-cache");
		public virtual Java.IO.File[] GetExternalCacheDirs () => new [] { ExternalCacheDir };
		public virtual Java.IO.File GetExternalFilesDir (string type) => AppDir ("external-files" + (type == null ? "" : "/" + type));

		static Java.IO.File AppDir (string name)
		{
			var path = System.IO.Path.Combine (Android.OS.Environment.DataRoot, name);
			System.IO.Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}

		public string GetString (int resId) => Resources.GetString (resId);
		public string GetString (int resId, params Java.Lang.Object[] args) => string.Format (Resources.GetString (resId), args);
		public Graphics.Drawables.Drawable GetDrawable (int id) => Resources.GetDrawable (id);

		public virtual void StartActivity (Intent intent) => ActivityThread.StartActivity (this as Activity, intent, -1);

		public virtual Java.Lang.Object GetSystemService (string name) => SystemServices.Get (this, name);

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) => SharedPreferences.Get (name);

		public virtual PM.Permission CheckSelfPermission (string permission) => PM.Permission.Granted;

		public virtual void SendBroadcast (Intent intent) { }
		public virtual ComponentName StartService (Intent service) => null;
	}

	public partial class ContextWrapper : Context
	{
		public ContextWrapper () { }
		public ContextWrapper (Context baseContext) { BaseContext = baseContext; }
		public ContextWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Context BaseContext { get; protected set; }
	}

	public partial class ComponentName : Java.Lang.Object
	{
		public ComponentName (Context context, Type type) { ClassName = type.FullName; }
		public ComponentName (string package, string cls) { PackageName = package; ClassName = cls; }
		public string PackageName { get; }
		public string ClassName { get; }
	}

	[Flags]
	public enum ActivityFlags
	{
		ClearTop = 0x04000000,
		NewTask = 0x10000000,
		ClearTask = 0x00008000,
		SingleTop = 0x20000000,
		NoHistory = 0x40000000,
		GrantReadUriPermission = 1,
		GrantWriteUriPermission = 2,
		ExcludeFromRecents = 0x00800000,
		ReorderToFront = 0x00020000,
		NoAnimation = 0x00010000,
	}

	public enum FileCreationMode { Private = 0, Append = 0x8000, WorldReadable = 1, WorldWriteable = 2 }

	/// <summary>An intent: the component (activity type) or action to start and its extras.</summary>
	public partial class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionCall = "android.intent.action.CALL";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
		public const string ActionCreateDocument = "android.intent.action.CREATE_DOCUMENT";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionEdit = "android.intent.action.EDIT";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";
		public const string ExtraMimeTypes = "android.intent.extra.MIME_TYPES";

		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { ComponentType = type; }
		public Intent (Intent o)
		{
			Action = o.Action; Data = o.Data; ComponentType = o.ComponentType; Flags = o.Flags; Type = o.Type;
			foreach (var kv in o.extras) extras [kv.Key] = kv.Value;
		}

		/// <summary>The activity type this intent starts, when it names one.</summary>
		public Type ComponentType { get; set; }
		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		public ClipData ClipData { get; set; }
		public ICollection<string> Categories { get; } = new List<string> ();
		public Bundle Extras {
			get {
				var b = new Bundle ();
				foreach (var kv in extras) b.Put (kv.Key, kv.Value);
				return b;
			}
		}

		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent SetDataAndType (Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		public Intent SetPackage (string package) { Package = package; return this; }
		public string Package { get; set; }
		public Intent AddCategory (string category) { Categories.Add (category); return this; }
		public Intent SetClass (Context context, Type type) { ComponentType = type; return this; }

		Intent Put (string name, object value) { extras [name] = value; return this; }
		public Intent PutExtra (string name, string value) => Put (name, value);
		public Intent PutExtra (string name, string[] value) => Put (name, value);
		public Intent PutExtra (string name, bool value) => Put (name, value);
		public Intent PutExtra (string name, int value) => Put (name, value);
		public Intent PutExtra (string name, long value) => Put (name, value);
		public Intent PutExtra (string name, double value) => Put (name, value);
		public Intent PutExtra (string name, float value) => Put (name, value);
		public Intent PutExtra (string name, IParcelable value) => Put (name, value);
		public Intent PutExtra (string name, Bundle value) => Put (name, value);
		public Intent PutExtras (Bundle extras) { foreach (var k in extras.KeySet ()) Put (k, extras.Get (k)); return this; }
		public Intent PutStringArrayListExtra (string name, IList<string> value) => Put (name, value);

		public bool HasExtra (string name) => extras.ContainsKey (name);
		public void RemoveExtra (string name) => extras.Remove (name);
		T Get<T> (string name, T defaultValue) => extras.TryGetValue (name, out var v) && v is T t ? t : defaultValue;
		public string GetStringExtra (string name) => Get<string> (name, null);
		public string[] GetStringArrayExtra (string name) => Get<string[]> (name, null);
		public IList<string> GetStringArrayListExtra (string name) => Get<IList<string>> (name, null);
		public bool GetBooleanExtra (string name, bool defaultValue) => Get (name, defaultValue);
		public int GetIntExtra (string name, int defaultValue) => Get (name, defaultValue);
		public long GetLongExtra (string name, long defaultValue) => Get (name, defaultValue);
		public double GetDoubleExtra (string name, double defaultValue) => Get (name, defaultValue);
		public Bundle GetBundleExtra (string name) => Get<Bundle> (name, null);
		public Java.Lang.Object GetParcelableExtra (string name) => Get<Java.Lang.Object> (name, null);

		public static Intent CreateChooser (Intent target, string title) => target;
		public static Intent CreateChooser (Intent target, Java.Lang.ICharSequence title) => target;

		public override string ToString () => $"Intent {{ act={Action} dat={Data} cmp={ComponentType?.Name} }}";
	}

	public partial class ClipData : Java.Lang.Object
	{
		readonly List<Item> items = new List<Item> ();
		public static ClipData NewPlainText (string label, string text) { var c = new ClipData (); c.items.Add (new Item { Text = text }); return c; }
		public static ClipData NewPlainText (Java.Lang.ICharSequence label, Java.Lang.ICharSequence text) => NewPlainText (label?.ToString (), text?.ToString ());
		public int ItemCount => items.Count;
		public Item GetItemAt (int index) => items [index];
		public partial class Item : Java.Lang.Object
		{
			public string Text { get; set; }
			public Android.Net.Uri Uri { get; set; }
		}
	}

	public partial class ClipboardManager : Java.Lang.Object
	{
		public ClipData PrimaryClip { get; set; }
		public bool HasPrimaryClip => PrimaryClip != null;
	}

	public partial class ContentResolver : Java.Lang.Object
	{
		public System.IO.Stream OpenInputStream (Android.Net.Uri uri) => System.IO.File.OpenRead (uri.Path);
		public System.IO.Stream OpenOutputStream (Android.Net.Uri uri) => System.IO.File.Create (uri.Path);
		public string GetType (Android.Net.Uri uri) => null;
		public Android.Database.ICursor Query (Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => null;
	}

	public partial interface IDialogInterface : IJavaObject
	{
		void Dismiss ();
		void Cancel ();
	}

	public partial interface IDialogInterfaceOnClickListener : IJavaObject
	{
		void OnClick (IDialogInterface dialog, int which);
	}

	public partial interface IDialogInterfaceOnDismissListener : IJavaObject
	{
		void OnDismiss (IDialogInterface dialog);
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}

	public partial interface ISharedPreferences : IJavaObject
	{
		bool Contains (string key);
		ISharedPreferencesEditor Edit ();
		IDictionary<string, object> All { get; }
		bool GetBoolean (string key, bool defValue);
		float GetFloat (string key, float defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		string GetString (string key, string defValue);
	}

	public partial interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		void Apply ();
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutFloat (string key, float value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor Remove (string key);
	}

	/// <summary>Preferences held in memory for the life of the process, one set per name.</summary>
	class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> all = new Dictionary<string, SharedPreferences> ();
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static SharedPreferences Get (string name)
		{
			lock (all) {
				if (!all.TryGetValue (name ?? "", out var p))
					all [name ?? ""] = p = new SharedPreferences ();
				return p;
			}
		}

		T Get<T> (string key, T def) { lock (values) return values.TryGetValue (key, out var v) && v is T t ? t : def; }
		public bool Contains (string key) { lock (values) return values.ContainsKey (key); }
		public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object> (values); } }
		public ISharedPreferencesEditor Edit () => new Editor (this);
		public bool GetBoolean (string key, bool defValue) => Get (key, defValue);
		public float GetFloat (string key, float defValue) => Get (key, defValue);
		public int GetInt (string key, int defValue) => Get (key, defValue);
		public long GetLong (string key, long defValue) => Get (key, defValue);
		public string GetString (string key, string defValue) => Get (key, defValue);

		class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly List<Action<Dictionary<string, object>>> changes = new List<Action<Dictionary<string, object>>> ();
			public Editor (SharedPreferences prefs) { this.prefs = prefs; }
			ISharedPreferencesEditor Add (Action<Dictionary<string, object>> change) { changes.Add (change); return this; }
			public ISharedPreferencesEditor Clear () => Add (d => d.Clear ());
			public bool Commit () { lock (prefs.values) foreach (var c in changes) c (prefs.values); changes.Clear (); return true; }
			public void Apply () => Commit ();
			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Add (d => d [key] = value);
			public ISharedPreferencesEditor PutFloat (string key, float value) => Add (d => d [key] = value);
			public ISharedPreferencesEditor PutInt (string key, int value) => Add (d => d [key] = value);
			public ISharedPreferencesEditor PutLong (string key, long value) => Add (d => d [key] = value);
			public ISharedPreferencesEditor PutString (string key, string value) => Add (d => { if (value == null) d.Remove (key); else d [key] = value; });
			public ISharedPreferencesEditor Remove (string key) => Add (d => d.Remove (key));
		}
	}

	/// <summary>The system services a context hands out.</summary>
	static class SystemServices
	{
		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();
		public static Java.Lang.Object Get (Context context, string name)
		{
			if (name == Context.LayoutInflaterService)
				return Views.LayoutInflater.From (context);
			lock (services) {
				if (services.TryGetValue (name, out var s))
					return s;
				s = name switch {
					Context.InputMethodService => new Views.InputMethods.InputMethodManager (),
					Context.ClipboardService => new ClipboardManager (),
					Context.ConnectivityService => new Android.Net.ConnectivityManager (),
					Context.NotificationService => new NotificationManager (),
					Context.AccessibilityService => new Views.Accessibility.AccessibilityManager (),
					Context.DownloadService => new DownloadManager (),
					_ => null,
				};
				if (s != null) services [name] = s;
				return s;
			}
		}
	}

	public partial class BroadcastReceiver : Java.Lang.Object
	{
		public virtual void OnReceive (Context context, Intent intent) { }
	}
}

namespace Android.Content.PM
{
	public enum Permission { Denied = -1, Granted = 0 }
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, FullSensor = 10, Locked = 14 }
	[Flags] public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400, KeyboardHidden = 0x20, Keyboard = 0x10, Locale = 4, UiMode = 0x200 }
	[Flags] public enum PackageInfoFlags { Activities = 1, MetaData = 0x80, Signatures = 0x40 }
	[Flags] public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	public partial class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
		public long LongVersionCode { get; set; }
	}

	public partial class PackageManager : Java.Lang.Object
	{
		public static PackageManager Instance { get; } = new PackageManager ();
		/// <summary>The version the stand-in app reports.</summary>
		public static string AppVersionName { get; set; } = "1.0.0";
		public static int AppVersionCode { get; set; } = 1;
		public const string FeatureCamera = "android.hardware.camera";
		public const string FeatureFingerprint = "android.hardware.fingerprint";

		public virtual PackageInfo GetPackageInfo (string packageName, int flags) =>
			new PackageInfo { PackageName = packageName, VersionName = AppVersionName, VersionCode = AppVersionCode, LongVersionCode = AppVersionCode };
		public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags) => GetPackageInfo (packageName, (int) flags);
		public virtual bool HasSystemFeature (string name) => false;
		public virtual ComponentName ResolveActivity (PackageManager pm) => null;
		public virtual IList<ResolveInfo> QueryIntentActivities (Intent intent, int flags) => new List<ResolveInfo> ();
	}

	public partial class ResolveInfo : Java.Lang.Object { }
}

namespace Android.Content.Res
{
	public partial class Configuration : Java.Lang.Object
	{
		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
		public float FontScale { get; set; } = 1f;
		public UiMode UiMode { get; set; } = UiMode.NightNo;
		public void SetLocale (Java.Util.Locale locale) => Locale = locale;
	}

	[Flags] public enum UiMode { NightNo = 0x10, NightYes = 0x20, NightMask = 0x30 }

	public partial class ColorStateList : Java.Lang.Object
	{
		public ColorStateList (int color) { DefaultColor = color; }
		public int DefaultColor { get; }
		public static ColorStateList ValueOf (Android.Graphics.Color color) => new ColorStateList (color.ToArgb ());
		public static ColorStateList ValueOf (int color) => new ColorStateList (color);
	}

	public partial class AssetManager : Java.Lang.Object
	{
		public System.IO.Stream Open (string fileName) => System.IO.File.OpenRead (System.IO.Path.Combine (Resources.ResourceRoot, "..", "Assets", fileName));
	}

	/// <summary>
	/// The app's resources, read from its resource folder (Resources.ResourceRoot): values from
	/// values/*.xml, a layout from layout/NAME.xml, where NAME is the constant's name in the
	/// generated Resource class.
	/// </summary>
	public partial class Resources : Java.Lang.Object
	{
		public static Resources System { get; } = new Resources ();
		public static string ResourceRoot { get; set; }

		public Configuration Configuration { get; } = new Configuration ();
		public Util.DisplayMetrics DisplayMetrics { get; } = new Util.DisplayMetrics ();
		public AssetManager Assets { get; } = new AssetManager ();

		public string GetString (int id) => ResourceTable.GetValue ("string", id) ?? ResourceTable.NameOf (id);
		public string GetResourceEntryName (int id) => ResourceTable.NameOf (id);
		public string GetResourceName (int id) => ResourceTable.NameOf (id);
		public int GetIdentifier (string name, string defType, string defPackage) => ResourceTable.IdOf (defType, name);
		public Graphics.Color GetColor (int id, Theme theme) => ResourceTable.GetColor (id);
		public int GetColor (int id) => ResourceTable.GetColor (id).ToArgb ();
		public ColorStateList GetColorStateList (int id) => new ColorStateList (GetColor (id));
		public float GetDimension (int id) => 0;
		public int GetDimensionPixelSize (int id) => 0;
		public Graphics.Drawables.Drawable GetDrawable (int id) => new Graphics.Drawables.Drawable { ResourceId = id };
		public Graphics.Drawables.Drawable GetDrawable (int id, Theme theme) => GetDrawable (id);
		public string[] GetStringArray (int id) => new string [0];
		public System.IO.Stream OpenRawResource (int id) => null;
		public void UpdateConfiguration (Configuration config, Util.DisplayMetrics metrics) { }

		public partial class Theme : Java.Lang.Object
		{
			public bool ResolveAttribute (int resid, Util.TypedValue outValue, bool resolveRefs) => false;
		}
	}
}
