// Stand-in for AndroidX Fragment, Activity and AppCompat: fragment activities, fragments taken
// through their lifecycle by fragment transactions (run after the committing work), dialog
// fragments shown as dialogs.
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Core.App
{
	public partial class ComponentActivity : Android.App.Activity
	{
		public ComponentActivity () { }
		protected ComponentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace AndroidX.Activity
{
	public partial class ComponentActivity : AndroidX.Core.App.ComponentActivity
	{
		public ComponentActivity () { }
		protected ComponentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace AndroidX.Activity.Result
{
	public partial interface IActivityResultCallback : IJavaObject
	{
		void OnActivityResult (Java.Lang.Object result);
	}
}

namespace AndroidX.Fragment.App
{
	public partial class FragmentActivity : AndroidX.Activity.ComponentActivity
	{
		FragmentManager manager;
		internal readonly Dictionary<int, Fragment> resultFragments = new Dictionary<int, Fragment> ();

		public FragmentActivity () { }

		public FragmentManager SupportFragmentManager => manager ??= new FragmentManager (this, null);

		protected override void OnCreate (Bundle savedInstanceState) { base.OnCreate (savedInstanceState); SupportFragmentManager.DispatchState (FragmentState.Created); }
		protected override void OnStart () { base.OnStart (); SupportFragmentManager.ExecutePendingTransactions (); SupportFragmentManager.DispatchState (FragmentState.Started); }
		protected override void OnResume () { base.OnResume (); SupportFragmentManager.DispatchState (FragmentState.Resumed); }
		protected override void OnPause () { SupportFragmentManager.DispatchState (FragmentState.Started); base.OnPause (); }
		protected override void OnStop () { SupportFragmentManager.DispatchState (FragmentState.Created); base.OnStop (); }
		protected override void OnDestroy () { SupportFragmentManager.DispatchState (FragmentState.None); base.OnDestroy (); }

		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			if (resultFragments.Remove (requestCode, out var fragment))
				fragment.OnActivityResult (requestCode, (int) resultCode, data);
		}
	}

	internal enum FragmentState { None = 0, Created = 1, Started = 2, Resumed = 3 }

	public partial class Fragment : Java.Lang.Object
	{
		internal FragmentState state;
		internal int containerId;
		internal ViewGroup holder; // the frame a layout's <fragment> tag left for its view
		internal FragmentManager childManager;

		public Fragment () { }

		public FragmentActivity Activity => FragmentManager?.HostActivity;
		public Context Context => Activity;
		public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;
		public View View { get; internal set; }
		public Bundle Arguments { get; set; }
		public string Tag { get; internal set; }
		public FragmentManager FragmentManager { get; internal set; }
		public FragmentManager ChildFragmentManager => childManager ??= new FragmentManager (null, this);
		public bool IsAdded => FragmentManager != null && !IsRemoving;
		public bool IsRemoving { get; internal set; }
		public bool IsHidden { get; internal set; }
		public virtual LayoutInflater LayoutInflater => LayoutInflater.From (Context, this);

		public FragmentActivity RequireActivity () => Activity ?? throw new Java.Lang.IllegalStateException ($"Fragment {this} not attached to an activity.");
		public Context RequireContext () => Context ?? throw new Java.Lang.IllegalStateException ($"Fragment {this} not attached to a context.");

		public virtual void OnAttach (Context context) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated (View view, Bundle savedInstanceState) { }
		public virtual void OnActivityCreated (Bundle savedInstanceState) { }
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }
		public virtual void OnDetach () { }
		public virtual void OnActivityResult (int requestCode, int resultCode, Intent data) { }
		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

		public void StartActivity (Intent intent) => RequireActivity ().StartActivity (intent);
		public void StartActivityForResult (Intent intent, int requestCode)
		{
			var activity = RequireActivity ();
			activity.resultFragments [requestCode] = this;
			activity.StartActivityForResult (intent, requestCode);
		}
		public void RequestPermissions (string[] permissions, int requestCode)
		{
			// Every permission is reported granted on a later main-thread turn, with no prompt,
			// where AndroidX shows the system dialog and reports what the user chose.
			var results = permissions.Select (p => Android.Content.PM.Permission.Granted).ToArray ();
			Android.App.ActivityThread.Post (() => OnRequestPermissionsResult (requestCode, permissions, results));
		}

		/// <summary>Creates the view and runs the callbacks that go with it.</summary>
		internal virtual void PerformCreateView (ViewGroup container)
		{
			// Saved state is always null here, so nothing is restored, where Android passes the
			// saved bundle when it recreates a fragment.
			View = OnCreateView (LayoutInflater, container, null);
			if (View != null) {
				container?.AddView (View);
				OnViewCreated (View, null);
			}
			OnActivityCreated (null);
		}

		internal virtual void PerformDestroyView ()
		{
			OnDestroyView ();
			if (View?.Parent is ViewGroup parent) parent.RemoveView (View);
			View = null;
		}

		internal virtual void PerformStart () => OnStart ();
		internal virtual void PerformStop () => OnStop ();
	}

	public partial class FragmentManager : Java.Lang.Object
	{
		readonly List<Fragment> added = new List<Fragment> ();
		readonly FragmentActivity activity;
		FragmentState state;

		internal FragmentManager (FragmentActivity activity, Fragment parent)
		{
			this.activity = activity;
			ParentFragment = parent;
			if (parent != null) state = parent.state;
		}

		internal Fragment ParentFragment { get; }
		internal FragmentActivity HostActivity => activity ?? ParentFragment?.Activity;
		public IList<Fragment> Fragments => added.ToList ();

		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);
		public Fragment FindFragmentById (int id) => added.LastOrDefault (f => f.containerId == id);
		internal readonly List<FragmentTransaction> pending = new List<FragmentTransaction> ();

		public bool ExecutePendingTransactions ()
		{
			var run = pending.ToList ();
			pending.Clear ();
			foreach (var t in run) t.Run ();
			return run.Count > 0;
		}

		ViewGroup Container (int id)
		{
			if (id == 0) return null;
			var v = ParentFragment != null ? ParentFragment.View?.FindViewById (id) : activity?.FindViewById (id);
			return v as ViewGroup ?? throw new Java.Lang.IllegalArgumentException ($"No view found for id 0x{id:x8} ({Android.Content.Res.ResourceTable.NameOf (id)}) for fragment");
		}

		internal void Add (Fragment f, int containerId, string tag)
		{
			f.FragmentManager = this;
			f.containerId = containerId;
			f.Tag = tag ?? f.Tag;
			f.IsRemoving = false;
			f.IsHidden = false;
			added.Add (f);
			MoveTo (f, state);
		}

		// As on Android, a layout's fragment has its view as soon as the layout is inflated.
		internal void AddInflated (Fragment f, ViewGroup holder)
		{
			f.holder = holder;
			if (!added.Contains (f)) Add (f, holder.Id, null);
			MoveTo (f, state > FragmentState.Created ? state : FragmentState.Created);
		}

		internal void Remove (Fragment f)
		{
			if (!added.Remove (f)) return;
			f.IsRemoving = true;
			MoveTo (f, FragmentState.None);
			f.FragmentManager = null;
			f.IsRemoving = false;
		}

		internal void DispatchState (FragmentState target)
		{
			state = target;
			foreach (var f in added.ToArray ()) MoveTo (f, target);
		}

		void MoveTo (Fragment f, FragmentState target)
		{
			while (f.state < target) {
				switch (f.state) {
				case FragmentState.None:
					f.OnAttach (HostActivity);
					f.OnCreate (null);
					f.state = FragmentState.Created;
					f.PerformCreateView (f.holder ?? Container (f.containerId));
					f.childManager?.DispatchState (FragmentState.Created);
					break;
				case FragmentState.Created:
					f.PerformStart ();
					f.state = FragmentState.Started;
					f.childManager?.DispatchState (FragmentState.Started);
					break;
				case FragmentState.Started:
					f.OnResume ();
					f.state = FragmentState.Resumed;
					f.childManager?.DispatchState (FragmentState.Resumed);
					break;
				}
			}
			while (f.state > target) {
				switch (f.state) {
				case FragmentState.Resumed:
					f.childManager?.DispatchState (FragmentState.Started);
					f.OnPause ();
					f.state = FragmentState.Started;
					break;
				case FragmentState.Started:
					f.childManager?.DispatchState (FragmentState.Created);
					f.PerformStop ();
					f.state = FragmentState.Created;
					break;
				case FragmentState.Created:
					f.childManager?.DispatchState (FragmentState.None);
					f.PerformDestroyView ();
					f.OnDestroy ();
					f.OnDetach ();
					f.state = FragmentState.None;
					break;
				}
			}
		}
	}

	/// <summary>Operations on fragments, run in order when committed.</summary>
	public partial class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<(string op, Fragment fragment, int container, string tag)> ops = new List<(string, Fragment, int, string)> ();

		internal FragmentTransaction (FragmentManager manager) { this.manager = manager; }

		FragmentTransaction Op (string op, Fragment f, int container = 0, string tag = null) { ops.Add ((op, f, container, tag)); return this; }
		public FragmentTransaction Add (Fragment fragment, string tag) => Op ("add", fragment, 0, tag);
		public FragmentTransaction Add (int containerViewId, Fragment fragment) => Op ("add", fragment, containerViewId);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment) => Op ("replace", fragment, containerViewId);
		public FragmentTransaction Remove (Fragment fragment) => Op ("remove", fragment);

		// As on Android, a commit runs once the caller's current work on the main thread is done, or
		// when its activity starts, whichever comes first.
		public int Commit () { manager.pending.Add (this); Android.App.ActivityThread.Post (() => manager.ExecutePendingTransactions ()); return -1; }
		public int CommitAllowingStateLoss () => Commit ();

		internal void Run ()
		{
			foreach (var (op, f, container, tag) in ops) {
				switch (op) {
				case "add": manager.Add (f, container, tag); break;
				case "replace":
					foreach (var old in manager.Fragments.Where (x => x.containerId == container && x != f))
						manager.Remove (old);
					manager.Add (f, container, tag);
					break;
				case "remove": manager.Remove (f); break;
				}
			}
		}
	}

	/// <summary>A fragment shown in its own dialog window.</summary>
	public partial class DialogFragment : Fragment, IDialogInterfaceOnDismissListener
	{
		public const int StyleNormal = 0;
		bool dismissed;

		public DialogFragment () { }

		public Android.App.Dialog Dialog { get; private set; }
		public int Theme { get; private set; }
		/// <summary>
		/// The dialog reads this only when it is built, so setting it later has no effect here,
		/// where AndroidX also applies it to a dialog that already exists.
		/// </summary>
		public bool Cancelable { get; set; } = true;

		/// <summary>
		/// The style argument is ignored and only the theme is kept, where AndroidX also uses the
		/// style, for instance to drop the dialog's title.
		/// </summary>
		public void SetStyle (int style, int theme) => Theme = theme;
		public virtual Android.App.Dialog OnCreateDialog (Bundle savedInstanceState) => new Android.App.Dialog (Activity, Theme);
		public virtual void OnDismiss (IDialogInterface dialog) { if (!dismissed) DismissInternal (); }
		public virtual void OnCancel (IDialogInterface dialog) { }

		public virtual void Show (FragmentManager manager, string tag)
		{
			dismissed = false;
			manager.BeginTransaction ().Add (this, tag).Commit ();
		}
		public virtual int Show (FragmentTransaction transaction, string tag)
		{
			dismissed = false;
			return transaction.Add (this, tag).Commit ();
		}

		public virtual void Dismiss () => DismissInternal ();

		void DismissInternal ()
		{
			if (dismissed) return;
			dismissed = true;
			Dialog?.Dismiss ();
			FragmentManager?.BeginTransaction ().Remove (this).Commit ();
		}

		internal override void PerformCreateView (ViewGroup container)
		{
			Dialog = OnCreateDialog (null);
			Dialog.SetCancelable (Cancelable);
			Dialog.SetOnDismissListener (this);
			Dialog.CancelEvent += (s, e) => OnCancel (Dialog);
			View = OnCreateView (LayoutInflater, null, null);
			if (View != null) {
				Dialog.SetContentView (View);
				OnViewCreated (View, null);
			}
			OnActivityCreated (null);
		}

		internal override void PerformStart ()
		{
			OnStart ();
			Dialog?.Show ();
		}

		internal override void PerformDestroyView ()
		{
			OnDestroyView ();
			if (Dialog != null) {
				dismissed = true;
				Dialog.Dismiss ();
				Dialog = null;
			}
			View = null;
		}
	}
}

namespace AndroidX.AppCompat.App
{
	public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		public AppCompatActivity () { }
	}

	public partial class ActionBar : Java.Lang.Object
	{
	}
}
