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

		public Context () { }
		public Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public virtual Context ApplicationContext => Application.Current ?? this;
		/// <summary>
		/// A fixed name, unlike Android, which reports the package the app's manifest declares.
		/// </summary>
		public virtual string PackageName => "cat.dradeto.app";
		public virtual Res.Resources Resources => Res.Resources.System;
		public virtual PM.PackageManager PackageManager => PM.PackageManager.Instance;
		public virtual ContentResolver ContentResolver { get; } = new ContentResolver ();
		public virtual Res.Resources.Theme Theme => new Res.Resources.Theme ();
		public virtual Java.IO.File CacheDir => AppDir ("cache");
		public virtual Java.IO.File ExternalCacheDir => AppDir ("external-cache");
		public virtual Java.IO.File[] GetExternalCacheDirs () => new [] { ExternalCacheDir };

		static Java.IO.File AppDir (string name)
		{
			var path = System.IO.Path.Combine (Android.OS.Environment.DataRoot, name);
			System.IO.Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}

		public string GetString (int resId) => Resources.GetString (resId);
		/// <summary>
		/// Formats with .NET placeholders such as {0}, unlike Android, which uses Java specifiers
		/// such as %1$s, so strings written that way stay unfilled here.
		/// </summary>
		public string GetString (int resId, params Java.Lang.Object[] args) => string.Format (Resources.GetString (resId), args);
		public Graphics.Drawables.Drawable GetDrawable (int id) => Resources.GetDrawable (id);

		public virtual void StartActivity (Intent intent) => ActivityThread.StartActivity (this as Activity, intent, -1);

		public virtual Java.Lang.Object GetSystemService (string name) => SystemServices.Get (this, name);

		/// <summary>
		/// The mode is ignored and values live only in memory, unlike Android, which keeps them in
		/// a file across restarts.
		/// </summary>
		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) => SharedPreferences.Get (name);

		public virtual PM.Permission CheckSelfPermission (string permission) => PM.Permission.Granted;
	}

	public partial class ContextWrapper : Context
	{
		public ContextWrapper () { }
		/// <summary>
		/// The base context is dropped in this stub, unlike Android, where a wrapper passes its
		/// calls on to it.
		/// </summary>
		public ContextWrapper (Context baseContext) { }
		public ContextWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000,
		ClearTask = 0x00008000,
		NoHistory = 0x40000000,
	}

	public enum FileCreationMode { Private = 0, Append = 0x8000 }

	/// <summary>An intent: the component (activity type) or action to start and its extras.</summary>
	public partial class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionEdit = "android.intent.action.EDIT";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string ExtraStream = "android.intent.extra.STREAM";

		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { ComponentType = type; }
		public Intent (Intent o)
		{
			// Categories are not copied here, unlike Android's copy constructor.
			Action = o.Action; Data = o.Data; ComponentType = o.ComponentType; Flags = o.Flags; Type = o.Type;
			foreach (var kv in o.extras) extras [kv.Key] = kv.Value;
		}

		/// <summary>The activity type this intent starts, when it names one.</summary>
		public Type ComponentType { get; set; }
		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		public ICollection<string> Categories { get; } = new List<string> ();

		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent AddCategory (string category) { Categories.Add (category); return this; }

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

		T Get<T> (string name, T defaultValue) => extras.TryGetValue (name, out var v) && v is T t ? t : defaultValue;
		public string GetStringExtra (string name) => Get<string> (name, null);
		public bool GetBooleanExtra (string name, bool defaultValue) => Get (name, defaultValue);

		/// <summary>
		/// Hands back the target itself, unlike Android, which wraps it in a new chooser intent.
		/// </summary>
		public static Intent CreateChooser (Intent target, string title) => target;
		public static Intent CreateChooser (Intent target, Java.Lang.ICharSequence title) => target;

		public override string ToString () => $"Intent {{ act={Action} dat={Data} cmp={ComponentType?.Name} }}";
	}

	public partial class ContentResolver : Java.Lang.Object
	{
		/// <summary>
		/// Opens the URI's path as a local file, unlike Android, which resolves content URIs
		/// through their provider.
		/// </summary>
		public System.IO.Stream OpenInputStream (Android.Net.Uri uri) => System.IO.File.OpenRead (uri.Path);
		/// <summary>
		/// Always null in this stub, as is Query below, unlike Android, which asks the URI's
		/// provider.
		/// </summary>
		public string GetType (Android.Net.Uri uri) => null;
		public Android.Database.ICursor Query (Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => null;
	}

	public partial interface IDialogInterface : IJavaObject
	{
		void Dismiss ();
		void Cancel ();
	}

	public partial interface IDialogInterfaceOnDismissListener : IJavaObject
	{
		void OnDismiss (IDialogInterface dialog);
	}

	public partial interface ISharedPreferences : IJavaObject
	{
		ISharedPreferencesEditor Edit ();
		string GetString (string key, string defValue);
	}

	public partial interface ISharedPreferencesEditor : IJavaObject
	{
		bool Commit ();
		ISharedPreferencesEditor PutString (string key, string value);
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

		public ISharedPreferencesEditor Edit () => new Editor (this);
		public string GetString (string key, string defValue) { lock (values) return values.TryGetValue (key, out var v) && v is string s ? s : defValue; }

		class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly List<Action<Dictionary<string, object>>> changes = new List<Action<Dictionary<string, object>>> ();
			public Editor (SharedPreferences prefs) { this.prefs = prefs; }
			ISharedPreferencesEditor Add (Action<Dictionary<string, object>> change) { changes.Add (change); return this; }
			public bool Commit () { lock (prefs.values) foreach (var c in changes) c (prefs.values); changes.Clear (); return true; }
			public ISharedPreferencesEditor PutString (string key, string value) => Add (d => { if (value == null) d.Remove (key); else d [key] = value; });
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
					_ => null,
				};
				if (s != null) services [name] = s;
				return s;
			}
		}
	}
}

namespace Android.Content.PM
{
	public enum Permission { Granted = 0 }
	public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }
	[Flags] public enum PackageInfoFlags { Activities = 1 }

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

		/// <summary>
		/// The package name is not checked, unlike Android, which throws for a package that is not
		/// installed.
		/// </summary>
		public virtual PackageInfo GetPackageInfo (string packageName, int flags) =>
			new PackageInfo { PackageName = packageName, VersionName = AppVersionName, VersionCode = AppVersionCode, LongVersionCode = AppVersionCode };
		public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags) => GetPackageInfo (packageName, (int) flags);
	}
}

namespace Android.Content.Res
{
	public partial class Configuration : Java.Lang.Object
	{
		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
	}

	public partial class ColorStateList : Java.Lang.Object
	{
		public ColorStateList (int color) { DefaultColor = color; }
		public int DefaultColor { get; }
		public static ColorStateList ValueOf (Android.Graphics.Color color) => new ColorStateList (color.ToArgb ());
		public static ColorStateList ValueOf (int color) => new ColorStateList (color);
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

		public string GetString (int id) => ResourceTable.GetValue ("string", id) ?? ResourceTable.NameOf (id);
		public int GetIdentifier (string name, string defType, string defPackage) => ResourceTable.IdOf (defType, name);
		public Graphics.Color GetColor (int id, Theme theme) => ResourceTable.GetColor (id);
		public int GetColor (int id) => ResourceTable.GetColor (id).ToArgb ();
		/// <summary>
		/// Always 0 in this stub, unlike Android, which returns the dimension in pixels.
		/// </summary>
		public float GetDimension (int id) => 0;
		public Graphics.Drawables.Drawable GetDrawable (int id) => new Graphics.Drawables.Drawable { ResourceId = id };
		public Graphics.Drawables.Drawable GetDrawable (int id, Theme theme) => GetDrawable (id);

		public partial class Theme : Java.Lang.Object { }
	}
}
