// Stand-in for AndroidX RecyclerView, ViewPager, Core (compat helpers, file provider) and
// Biometric. A recycler view builds one child per adapter position; a view pager shows the page
// at its current item.
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	public partial class RecyclerView : ViewGroup
	{
		Adapter adapter;
		LayoutManager layoutManager;
		readonly List<ItemDecoration> decorations = new List<ItemDecoration> ();
		readonly List<ViewHolder> holders = new List<ViewHolder> ();

		public RecyclerView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public const int NoPosition = -1;

		public void SetAdapter (Adapter adapter)
		{
			if (this.adapter != null) this.adapter.Observers.Remove (this);
			this.adapter = adapter;
			adapter?.Observers.Add (this);
			Rebuild ();
		}
		public Adapter GetAdapter () => adapter;
		public void SetLayoutManager (LayoutManager layout) { layoutManager = layout; if (layout != null) layout.RecyclerView = this; }
		/// <summary>
		/// Does nothing in this stub, where RecyclerView scrolls so that the item shows.
		/// </summary>
		public void ScrollToPosition (int position) { }
		public int GetChildAdapterPosition (View child) => holders.FindIndex (h => h.ItemView == child);
		public int GetChildLayoutPosition (View child) => GetChildAdapterPosition (child);

		/// <summary>Builds a holder for each position and binds it.</summary>
		internal void Rebuild ()
		{
			RemoveAllViews ();
			holders.Clear ();
			if (adapter == null) return;
			int count = adapter.ItemCount;
			// A holder is built and bound for every position and none is recycled, where
			// RecyclerView builds only enough for the visible area and reuses them.
			for (int i = 0; i < count; i++) {
				var holder = adapter.OnCreateViewHolder (this, adapter.GetItemViewType (i));
				holder.position = i;
				holder.ItemViewType = adapter.GetItemViewType (i);
				holder.owner = this;
				adapter.OnBindViewHolder (holder, i);
				adapter.OnBindViewHolder (holder, i, new List<Java.Lang.Object> ());
				holders.Add (holder);
				(holder.ItemView.Parent as ViewGroup)?.RemoveView (holder.ItemView);
				AddView (holder.ItemView);
				foreach (var d in decorations) d.GetItemOffsets (new Rect (), holder.ItemView, this, new State ());
			}
		}

		internal void Rebind (int position)
		{
			if (position < 0 || position >= holders.Count || adapter == null) { Rebuild (); return; }
			adapter.OnBindViewHolder (holders [position], position);
		}

		public abstract partial class Adapter : Java.Lang.Object
		{
			internal readonly List<RecyclerView> Observers = new List<RecyclerView> ();
			public Adapter () { }
			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);
			/// <summary>
			/// Empty in this stub, where RecyclerView's version calls the two-argument overload;
			/// Rebuild calls both overloads, but Rebind calls only the two-argument one.
			/// </summary>
			public virtual void OnBindViewHolder (ViewHolder holder, int position, IList<Java.Lang.Object> payloads) { }
			public virtual int GetItemViewType (int position) => 0;
			public ViewHolder CreateViewHolder (ViewGroup parent, int viewType) => OnCreateViewHolder (parent, viewType);
			public void NotifyDataSetChanged () { foreach (var r in Observers.ToArray ()) r.Rebuild (); }
			public void NotifyItemChanged (int position) { foreach (var r in Observers.ToArray ()) r.Rebind (position); }
		}

		public abstract partial class ViewHolder : Java.Lang.Object
		{
			internal int position = NoPosition;
			internal RecyclerView owner;
			public ViewHolder (View itemView) { ItemView = itemView; }
			public View ItemView { get; }
			public int LayoutPosition => position;
			public int ItemViewType { get; internal set; }
		}

		public abstract partial class LayoutManager : Java.Lang.Object
		{
			internal RecyclerView RecyclerView;
			public int ItemCount => RecyclerView?.GetAdapter ()?.ItemCount ?? 0;
			/// <summary>
			/// Claims vertical scrolling here, where RecyclerView's base layout manager returns
			/// false for both directions.
			/// </summary>
			public virtual bool CanScrollVertically () => true;
			public virtual bool CanScrollHorizontally () => false;
		}

		public partial class ItemDecoration : Java.Lang.Object
		{
			public virtual void GetItemOffsets (Rect outRect, View view, RecyclerView parent, State state) { }
		}

		public partial class State : Java.Lang.Object
		{
		}
	}

	public partial class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Vertical = 1;
		public const int Horizontal = 0;
		public LinearLayoutManager (Context context) { Orientation = Vertical; }
		public int Orientation { get; set; }
		public bool ReverseLayout { get; set; }
		public override bool CanScrollVertically () => Orientation == Vertical;
		public override bool CanScrollHorizontally () => Orientation == Horizontal;
	}

	public partial class GridLayoutManager : LinearLayoutManager
	{
		public GridLayoutManager (Context context, int spanCount) : base (context) { SpanCount = spanCount; }
		public int SpanCount { get; set; }
	}
}

namespace AndroidX.ViewPager.Widget
{
	public abstract partial class PagerAdapter : Java.Lang.Object
	{
		internal readonly List<ViewPager> Observers = new List<ViewPager> ();
		public const int PositionNone = -2;
		public const int PositionUnchanged = -1;
		public PagerAdapter () { }
		public abstract int Count { get; }
		public abstract bool IsViewFromObject (View view, Java.Lang.Object @object);
		public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position) => InstantiateItem ((View) container, position);
		public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object) => DestroyItem ((View) container, position, @object);
		public virtual Java.Lang.Object InstantiateItem (View container, int position) => InstantiateItem ((ViewGroup) container, position);
		public virtual void DestroyItem (View container, int position, Java.Lang.Object @object) => DestroyItem ((ViewGroup) container, position, @object);
		public virtual int GetItemPosition (Java.Lang.Object @object) => PositionUnchanged;
		public virtual void StartUpdate (ViewGroup container) { }
		public virtual void FinishUpdate (ViewGroup container) { }
		public virtual void SetPrimaryItem (ViewGroup container, int position, Java.Lang.Object @object) { }
	}

	/// <summary>Shows one page: the adapter's item at CurrentItem.</summary>
	public partial class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		int current;
		Java.Lang.Object shown;
		int shownPosition = -1;
		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener> ();

		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public PagerAdapter Adapter {
			get => adapter;
			set {
				adapter?.Observers.Remove (this);
				Clear ();
				adapter = value;
				adapter?.Observers.Add (this);
				current = 0;
				Populate ();
			}
		}

		public int CurrentItem { get => current; set => SetCurrentItem (value, true); }

		public void SetCurrentItem (int item, bool smoothScroll)
		{
			// An out-of-range item is ignored here, where ViewPager clamps it to the first or last
			// page.
			if (adapter == null || item < 0 || item >= adapter.Count) return;
			bool changed = item != current;
			current = item;
			Populate ();
			if (changed) {
				PageSelected?.Invoke (this, new PageSelectedEventArgs (item));
				foreach (var l in listeners.ToArray ()) l.OnPageSelected (item);
			}
		}

		void Clear ()
		{
			if (adapter != null && shown != null) adapter.DestroyItem (this, shownPosition, shown);
			shown = null;
			shownPosition = -1;
		}

		internal void Populate ()
		{
			if (adapter == null) return;
			if (shownPosition == current && shown != null && adapter.GetItemPosition (shown) != PagerAdapter.PositionNone) return;
			adapter.StartUpdate (this);
			Clear ();
			if (current < adapter.Count) {
				// Only the current page is instantiated, where ViewPager also keeps neighbouring
				// pages, one on each side by default.
				shown = adapter.InstantiateItem (this, current);
				shownPosition = current;
				adapter.SetPrimaryItem (this, current, shown);
			}
			adapter.FinishUpdate (this);
		}

		public class PageSelectedEventArgs : EventArgs { public PageSelectedEventArgs (int position) { Position = position; } public int Position { get; } }

		public partial interface IOnPageChangeListener : IJavaObject
		{
			void OnPageScrollStateChanged (int state);
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected (int position);
		}
	}
}

namespace AndroidX.Core.Text
{
	public static partial class HtmlCompat
	{
		public const int FromHtmlModeLegacy = 0;
		public const int FromHtmlModeCompact = 63;
		public static Android.Text.ISpanned FromHtml (string source, int flags) => Android.Text.Html.FromHtml (source, (Android.Text.FromHtmlOptions) flags);
	}
}

namespace AndroidX.Core.View
{
	public static partial class ViewCompat
	{
		public static void SetElevation (Android.Views.View view, float elevation) => view.Elevation = elevation;
		public static void SetAccessibilityHeading (Android.Views.View view, bool isHeading) => view.AccessibilityHeading = isHeading;
	}
}

namespace AndroidX.Core.Content
{
	public partial class FileProvider : Android.Content.ContentProvider
	{
		/// <summary>
		/// Gives a file URI and ignores the authority, where FileProvider gives a content URI under
		/// that authority.
		/// </summary>
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file) => Android.Net.Uri.FromFile (file);
	}
}

namespace Android.Content
{
	public partial class ContentProvider : Java.Lang.Object { }
}

namespace AndroidX.Core.App
{
	public partial class NotificationManagerCompat : Java.Lang.Object
	{
		public static NotificationManagerCompat From (Context context) => new NotificationManagerCompat ();
		public bool AreNotificationsEnabled () => true;
	}
}

namespace AndroidX.Biometric
{
	/// <summary>A phone with biometrics enrolled: the prompt succeeds at once, as the user's finger would.</summary>
	public partial class BiometricManager : Java.Lang.Object
	{
		public const int BiometricSuccess = 0;
		public const int BiometricErrorHwUnavailable = 1;
		public const int BiometricErrorNoneEnrolled = 11;
		public const int BiometricErrorNoHardware = 12;
		public static BiometricManager From (Context context) => new BiometricManager ();
		public int CanAuthenticate (int authenticators) => BiometricSuccess;

		public static partial class Authenticators
		{
			public const int BiometricStrong = 15;
			public const int BiometricWeak = 255;
			public const int DeviceCredential = 32768;
		}
	}

	public partial class BiometricPrompt : Java.Lang.Object
	{
		public const int ErrorUserCanceled = 10;
		public const int ErrorNegativeButton = 13;
		public const int ErrorLockout = 7;
		readonly AuthenticationCallback callback;

		public BiometricPrompt (AndroidX.Fragment.App.FragmentActivity activity, Java.Util.Concurrent.IExecutor executor, AuthenticationCallback callback) { this.callback = callback; }

		public void Authenticate (PromptInfo info) => Authenticate (info, null);
		/// <summary>
		/// Ignores the prompt info and posts success to the main thread instead of using the
		/// constructor's executor.
		/// </summary>
		public void Authenticate (PromptInfo info, CryptoObject crypto) => Android.App.ActivityThread.Post (() => callback.OnAuthenticationSucceeded (new AuthenticationResult { CryptoObject = crypto }));

		public abstract partial class AuthenticationCallback : Java.Lang.Object
		{
			public virtual void OnAuthenticationError (int errorCode, Java.Lang.ICharSequence errString) { }
			public virtual void OnAuthenticationFailed () { }
			public virtual void OnAuthenticationSucceeded (AuthenticationResult result) { }
		}

		public partial class AuthenticationResult : Java.Lang.Object
		{
			public CryptoObject CryptoObject { get; set; }
		}

		public partial class CryptoObject : Java.Lang.Object
		{
			public CryptoObject (Javax.Crypto.Cipher cipher) { Cipher = cipher; }
			public Javax.Crypto.Cipher Cipher { get; }
		}

		public partial class PromptInfo : Java.Lang.Object
		{
			public partial class Builder : Java.Lang.Object
			{
				/// <summary>
				/// These setters ignore their arguments, so Build never checks them, where
				/// AndroidX's Build throws when the title or needed negative button text is empty.
				/// </summary>
				public Builder SetTitle (string title) => this;
				public Builder SetNegativeButtonText (string text) => this;
				public Builder SetAllowedAuthenticators (int authenticators) => this;
				public Builder SetConfirmationRequired (bool required) => this;
				public PromptInfo Build () => new PromptInfo ();
			}
		}
	}
}
