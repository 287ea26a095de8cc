// Stand-in for Mono.Android's Android.App: the application, activities taken through their
// lifecycle by ActivityThread (the part of Android that starts and finishes them), dialogs and the
// manifest attributes.
using System.Collections.Concurrent;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
		public bool ClearTaskOnLaunch { get; set; }
		public bool Exported { get; set; }
		public string Name { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
		public string Name { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
	}

	public enum Result { Canceled = 0, Ok = -1 }

	public partial class Application : ContextWrapper
	{
		/// <summary>The running application, set when it is created.</summary>
		public static Application Current { get; private set; }
		public static Context Context => Current;

		readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks> ();

		public Application () { Current = this; }
		public Application (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { Current = this; }

		public virtual void OnCreate () { }
		public virtual void OnTerminate () { }

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) { lock (callbacks) callbacks.Add (callback); }
		public void UnregisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback) { lock (callbacks) callbacks.Remove (callback); }

		internal void Dispatch (Action<IActivityLifecycleCallbacks> call)
		{
			IActivityLifecycleCallbacks[] list;
			lock (callbacks) list = callbacks.ToArray ();
			foreach (var c in list) call (c);
		}

		public partial interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityDestroyed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityStarted (Activity activity);
			void OnActivityStopped (Activity activity);
		}
	}

	public partial class Activity : ContextThemeWrapper
	{
		internal Activity caller;
		internal int requestCode = -1;
		internal Result resultCode = Result.Canceled;
		internal Intent resultData;
		View contentView;

		public Activity () { }
		public Activity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public virtual Intent Intent { get; set; }
		public Application Application => Application.Current;
		public override Context ApplicationContext => Application.Current ?? (Context) this;
		public virtual Window Window { get; } = new Window ();
		public virtual LayoutInflater LayoutInflater => LayoutInflater.From (this);
		public bool IsFinishing { get; internal set; }
		public bool IsDestroyed { get; internal set; }
		public bool IsResumed { get; internal set; }
		public virtual string Title { get; set; }

		public virtual void SetContentView (int layoutResID) => SetContentView (LayoutInflater.Inflate (layoutResID, null));
		public virtual void SetContentView (View view)
		{
			contentView = view;
			Window.DecorView.RemoveAllViews ();
			Window.DecorView.AddView (view);
		}

		public View FindViewById (int id) => Window.DecorView.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => Window.DecorView.FindViewById<T> (id);

		public void RunOnUiThread (Action action) => ActivityThread.RunOnUiThread (action);
		public void RunOnUiThread (Java.Lang.IRunnable action) => ActivityThread.RunOnUiThread (action.Run);

		public override void StartActivity (Intent intent) => ActivityThread.StartActivity (this, intent, -1);
		public virtual void StartActivity (Type type) => StartActivity (new Intent (this, type));
		public virtual void StartActivityForResult (Intent intent, int requestCode) => ActivityThread.StartActivity (this, intent, requestCode);
		public void SetResult (Result resultCode) { this.resultCode = resultCode; }
		public void SetResult (Result resultCode, Intent data) { this.resultCode = resultCode; resultData = data; }
		public virtual void Finish () => ActivityThread.Finish (this);
		public virtual void RequestPermissions (string[] permissions, int requestCode)
		{
			// Every permission comes back Granted and no prompt is shown in this stub, unlike
			// Android, which asks the user and can report a denial; the result still arrives
			// later, posted to the main thread.
			var results = permissions.Select (p => Android.Content.PM.Permission.Granted).ToArray ();
			ActivityThread.Post (() => OnRequestPermissionsResult (requestCode, permissions, results));
		}

		protected virtual void OnCreate (Bundle savedInstanceState) => Application?.Dispatch (c => c.OnActivityCreated (this, savedInstanceState));
		protected virtual void OnStart () => Application?.Dispatch (c => c.OnActivityStarted (this));
		protected virtual void OnRestart () { }
		protected virtual void OnResume () => Application?.Dispatch (c => c.OnActivityResumed (this));
		protected virtual void OnPause () => Application?.Dispatch (c => c.OnActivityPaused (this));
		protected virtual void OnStop () => Application?.Dispatch (c => c.OnActivityStopped (this));
		protected virtual void OnDestroy () => Application?.Dispatch (c => c.OnActivityDestroyed (this));
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
		public virtual void OnBackPressed () => Finish ();

		/// <summary>
		/// The saved-state bundle is always null here, unlike Android, which passes the saved state
		/// when it recreates an activity.
		/// </summary>
		internal void PerformCreate () => OnCreate (null);
		internal void PerformStart () => OnStart ();
		internal void PerformRestart () => OnRestart ();
		internal void PerformResume () { IsResumed = true; OnResume (); }
		internal void PerformPause () { IsResumed = false; OnPause (); }
		internal void PerformStop () => OnStop ();
		internal void PerformDestroy () { IsDestroyed = true; OnDestroy (); }
		internal void PerformActivityResult (int requestCode, Result resultCode, Intent data) => OnActivityResult (requestCode, resultCode, data);
	}

	/// <summary>
	/// Android's side of starting and finishing activities, and its main thread: a single thread
	/// that runs what is posted to it, one action at a time.
	/// </summary>
	public static class ActivityThread
	{
		static readonly List<Activity> stack = new List<Activity> ();
		static readonly List<Intent> external = new List<Intent> ();
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		static readonly Thread main;
		static int pending;

		static ActivityThread ()
		{
			main = new Thread (Loop) { IsBackground = true, Name = "main" };
			main.Start ();
		}

		/// <summary>Called with each exception that an action on the main thread throws.</summary>
		public static event Action<Exception> UnhandledException;

		static void Loop ()
		{
			// As on Android, an await begun on the main thread goes on on the main thread.
			SynchronizationContext.SetSynchronizationContext (new MainContext ());
			foreach (var action in queue.GetConsumingEnumerable ()) {
				try {
					action ();
				} catch (Exception e) {
					if (UnhandledException == null) Console.Error.WriteLine (e);
					else UnhandledException (e);
				} finally {
					Interlocked.Decrement (ref pending);
				}
			}
		}

		public static bool IsMainThread => Thread.CurrentThread == main;

		sealed class MainContext : SynchronizationContext
		{
			public override void Post (SendOrPostCallback d, object state) => ActivityThread.Post (() => d (state));
			public override void Send (SendOrPostCallback d, object state) => Invoke (() => d (state));
		}

		/// <summary>Queues the action on the main thread.</summary>
		public static void Post (Action action)
		{
			Interlocked.Increment (ref pending);
			queue.Add (action);
		}

		public static void PostDelayed (Action action, long delayMillis)
		{
			Interlocked.Increment (ref pending);
			Task.Delay (TimeSpan.FromMilliseconds (Math.Max (0, delayMillis))).ContinueWith (_ => queue.Add (action));
		}

		/// <summary>Runs the action now when on the main thread, else queues it there.</summary>
		public static void RunOnUiThread (Action action)
		{
			if (IsMainThread) action ();
			else Post (action);
		}

		/// <summary>Runs the action on the main thread and waits for it.</summary>
		public static void Invoke (Action action)
		{
			if (IsMainThread) { action (); return; }
			var done = new TaskCompletionSource<bool> ();
			Post (() => { try { action (); done.SetResult (true); } catch (Exception e) { done.SetException (e); } });
			done.Task.GetAwaiter ().GetResult ();
		}

		/// <summary>Waits until nothing is queued or delayed on the main thread, at most the timeout.</summary>
		public static bool WaitIdle (TimeSpan timeout)
		{
			var end = DateTime.UtcNow + timeout;
			while (Volatile.Read (ref pending) > 0) {
				if (DateTime.UtcNow > end) return false;
				Thread.Sleep (10);
			}
			return true;
		}

		/// <summary>The activities started and not finished, the top one last.</summary>
		public static IReadOnlyList<Activity> Activities { get { lock (stack) return stack.ToArray (); } }
		public static Activity Top { get { lock (stack) return stack.Count == 0 ? null : stack [stack.Count - 1]; } }

		/// <summary>Intents that name no activity of the app (a web page, the dialer, a share sheet...).</summary>
		public static IReadOnlyList<Intent> ExternalIntents { get { lock (external) return external.ToArray (); } }

		/// <summary>
		/// Starts the activity the intent names: as on Android, it is created and taken to resumed
		/// once the caller's current work on the main thread is done.
		/// </summary>
		public static void StartActivity (Activity from, Intent intent, int requestCode)
		{
			// An intent that names no activity goes to the app's activity whose filter takes its action and scheme.
			if (intent.ComponentType == null && intent.Data != null)
				intent.ComponentType = (from ?? Top)?.GetType ().Assembly.GetTypes ().FirstOrDefault (t => t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.Actions.Contains (intent.Action) && f.DataScheme == intent.Data.Scheme));
			if (intent.ComponentType == null || !typeof (Activity).IsAssignableFrom (intent.ComponentType)) {
				lock (external) external.Add (intent);
				// The document picker hands back the file DRADETO_PICK_FILE names, as a user picking it would.
				var picked = System.Environment.GetEnvironmentVariable ("DRADETO_PICK_FILE");
				if (intent.Action == Intent.ActionOpenDocument && requestCode >= 0 && from != null && !string.IsNullOrEmpty (picked))
					Post (() => from.PerformActivityResult (requestCode, Result.Ok, new Intent ().SetData (Android.Net.Uri.FromFile (new Java.IO.File (System.IO.Path.GetFullPath (picked))))));
				return;
			}
			Post (() => Launch (from, intent, requestCode));
		}

		static void Launch (Activity from, Intent intent, int requestCode)
		{
			var activity = (Activity) Activator.CreateInstance (intent.ComponentType);
			activity.Intent = intent;
			activity.caller = from;
			activity.requestCode = requestCode;

			var previous = Top;
			if (intent.Flags.HasFlag (ActivityFlags.ClearTask)) {
				foreach (var a in Activities) {
					lock (stack) stack.Remove (a);
					a.IsFinishing = true;
					if (a.IsResumed) a.PerformPause ();
					a.PerformStop ();
					a.PerformDestroy ();
				}
				previous = null;
			} else if (previous != null && previous.IsResumed) {
				previous.PerformPause ();
			}

			lock (stack) stack.Add (activity);
			activity.PerformCreate ();
			if (activity.IsFinishing)
				return;
			activity.PerformStart ();
			activity.PerformResume ();

			if (previous != null && !previous.IsFinishing) {
				previous.PerformStop ();
				var attr = previous.GetType ().GetCustomAttributes (typeof (ActivityAttribute), true).FirstOrDefault () as ActivityAttribute;
				if (attr != null && attr.NoHistory)
					Finish (previous);
			}
		}

		/// <summary>Finishes the activity; the one below it, if it was on top, comes back.</summary>
		public static void Finish (Activity activity)
		{
			if (activity.IsFinishing && activity.IsDestroyed)
				return;
			activity.IsFinishing = true;
			bool wasTop;
			lock (stack) {
				if (!stack.Contains (activity))
					return;
				wasTop = stack [stack.Count - 1] == activity;
				stack.Remove (activity);
			}
			if (activity.IsResumed)
				activity.PerformPause ();
			if (wasTop) {
				var top = Top;
				if (top != null) {
					if (activity.caller == top && activity.requestCode >= 0)
						top.PerformActivityResult (activity.requestCode, activity.resultCode, activity.resultData);
					top.PerformRestart ();
					top.PerformStart ();
					top.PerformResume ();
				}
			}
			activity.PerformStop ();
			activity.PerformDestroy ();
		}
	}

	/// <summary>A dialog window: shows its content view while showing.</summary>
	public partial class Dialog : Java.Lang.Object, IDialogInterface
	{
		static readonly List<Dialog> showing = new List<Dialog> ();
		/// <summary>The dialogs showing now, the top one last.</summary>
		public static IReadOnlyList<Dialog> Showing { get { lock (showing) return showing.ToArray (); } }

		public Dialog (Context context) { Context = context; }
		/// <summary>
		/// The theme resource id is ignored in this stub, unlike Android, which styles the dialog
		/// with it.
		/// </summary>
		public Dialog (Context context, int themeResId) { Context = context; }

		public Context Context { get; }
		public Window Window { get; } = new Window ();
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; private set; } = true;
		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;
		public event EventHandler ShowEvent;
		public event EventHandler<DialogKeyEventArgs> KeyPress;

		/// <summary>A key pressed while the dialog shows (the back key): its KeyPress handlers first, else it is cancelled.</summary>
		public bool DispatchKey (Keycode keyCode)
		{
			var args = new DialogKeyEventArgs (false, keyCode, new KeyEvent (KeyEventActions.Up, keyCode));
			KeyPress?.Invoke (this, args);
			if (args.Handled) return true;
			if (keyCode == Keycode.Back) OnBackPressed ();
			return true;
		}
		IDialogInterfaceOnDismissListener dismissListener;

		public virtual void SetContentView (View view) { Window.DecorView.RemoveAllViews (); Window.DecorView.AddView (view); }
		public virtual void SetContentView (int layoutResID) => SetContentView (LayoutInflater.From (Context).Inflate (layoutResID, null));
		public T FindViewById<T> (int id) where T : View => Window.DecorView.FindViewById<T> (id);
		public View FindViewById (int id) => Window.DecorView.FindViewById (id);
		public virtual void SetCancelable (bool flag) => Cancelable = flag;
		/// <summary>
		/// The title is dropped in this stub, unlike Android, which shows it in the dialog's
		/// window.
		/// </summary>
		public virtual void SetTitle (string title) { }
		public void SetOnDismissListener (IDialogInterfaceOnDismissListener listener) => dismissListener = listener;
		public virtual void Create () => OnCreate (null);
		protected virtual void OnCreate (Bundle savedInstanceState) { }

		public virtual void Show ()
		{
			if (IsShowing) return;
			IsShowing = true;
			lock (showing) showing.Add (this);
			OnStart ();
			ShowEvent?.Invoke (this, EventArgs.Empty);
		}

		protected virtual void OnStart () { }
		protected virtual void OnStop () { }

		public virtual void Dismiss ()
		{
			if (!IsShowing) return;
			IsShowing = false;
			lock (showing) showing.Remove (this);
			OnStop ();
			DismissEvent?.Invoke (this, EventArgs.Empty);
			dismissListener?.OnDismiss (this);
		}

		public virtual void Cancel ()
		{
			CancelEvent?.Invoke (this, EventArgs.Empty);
			Dismiss ();
		}

		/// <summary>
		/// Does nothing in this stub, unlike Android, where Hide takes the window off screen
		/// without dismissing the dialog.
		/// </summary>
		public virtual void Hide () { }
		public virtual void OnBackPressed () { if (Cancelable) Cancel (); }
	}

	public class DialogKeyEventArgs : EventArgs
	{
		public DialogKeyEventArgs (bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
		public bool Handled { get; set; }
		public Keycode KeyCode { get; }
		public KeyEvent Event { get; }
	}

	public partial class AlertDialog : Dialog
	{
		public AlertDialog (Context context) : base (context) { }
	}

	public partial class DatePickerDialog : AlertDialog
	{
		readonly IOnDateSetListener listener;

		public DatePickerDialog (Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base (context)
		{
			this.listener = listener;
			DatePicker = new Android.Widget.DatePicker (context);
			DatePicker.UpdateDate (year, month, dayOfMonth);
		}

		public Android.Widget.DatePicker DatePicker { get; }

		public override void Show ()
		{
			var root = new Android.Widget.LinearLayout (Context);
			root.AddView (DatePicker);
			var ok = new Android.Widget.Button (Context) { Id = Android.Resource.Id.Button1, Text = "OK" };
			ok.Click += (s, e) => {
				listener?.OnDateSet (DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth);
				Dismiss ();
			};
			root.AddView (ok);
			SetContentView (root);
			base.Show ();
		}

		public partial interface IOnDateSetListener : IJavaObject
		{
			void OnDateSet (Android.Widget.DatePicker view, int year, int month, int dayOfMonth);
		}
	}

	public partial class Service : ContextWrapper { }
}
