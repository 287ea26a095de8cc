// Stand-in for Mono.Android's adapters and adapter views: a spinner builds a child view
// for its items from its adapter; choosing an item raises the selection events.
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
	public partial interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public partial interface IListAdapter : IAdapter { bool IsEnabled (int position); }
	public partial interface ISpinnerAdapter : IAdapter { View GetDropDownView (int position, View convertView, ViewGroup parent); }

	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		internal event EventHandler Changed;
		public BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public virtual View GetDropDownView (int position, View convertView, ViewGroup parent) => GetView (position, convertView, parent);
		public virtual bool IsEnabled (int position) => true;
		public virtual int GetItemViewType (int position) => 0;
		public virtual bool IsEmpty => Count == 0;
		/// <summary>
		/// Only raises the internal Changed event that Spinner listens to, unlike Android, which
		/// notifies the DataSetObservers registered on the adapter.
		/// </summary>
		public virtual void NotifyDataSetChanged () => Changed?.Invoke (this, EventArgs.Empty);
	}

	public abstract partial class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
		public override Java.Lang.Object GetItem (int position) => Box (this [position]);
		internal static Java.Lang.Object Box (object o) => o as Java.Lang.Object ?? (o == null ? null : new JavaObjectWrapper (o));
	}

	/// <summary>A managed value handed out where Java expects an object.</summary>
	public partial class JavaObjectWrapper : Java.Lang.Object
	{
		public JavaObjectWrapper (object value) { Value = value; }
		public object Value { get; }
		public override string ToString () => Value?.ToString ();
	}

	public partial class ArrayAdapter : BaseAdapter
	{
		readonly List<object> items;
		protected readonly int resource, textViewResourceId;
		int dropDownResource;

		public ArrayAdapter (Context context, int resource) : this (context, resource, 0, new List<object> ()) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId) : this (context, resource, textViewResourceId, new List<object> ()) { }
		public ArrayAdapter (Context context, int resource, System.Collections.IList objects) : this (context, resource, 0, objects) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId, System.Collections.IList objects)
		{
			Context = context;
			this.resource = dropDownResource = resource;
			this.textViewResourceId = textViewResourceId;
			// Copies the given items, so later changes to the caller's list are not seen, unlike
			// Android's ArrayAdapter, which keeps and uses the list it is given.
			items = objects.Cast<object> ().ToList ();
		}
		public ArrayAdapter (Context context, int resource, Java.Lang.Object[] objects) : this (context, resource, 0, objects.ToList ()) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId, Java.Lang.Object[] objects) : this (context, resource, textViewResourceId, objects.ToList ()) { }

		public Context Context { get; }
		internal List<object> Items => items;
		public override int Count => items.Count;
		public override Java.Lang.Object GetItem (int position) => BaseAdapter<object>.Box (items [position]);
		public override long GetItemId (int position) => position;
		public void Add (Java.Lang.Object item) { items.Add (item); NotifyDataSetChanged (); }
		public void Clear () { items.Clear (); NotifyDataSetChanged (); }

		public override View GetView (int position, View convertView, ViewGroup parent) => CreateView (position, convertView, parent, resource);
		public override View GetDropDownView (int position, View convertView, ViewGroup parent) => CreateView (position, convertView, parent, dropDownResource);

		View CreateView (int position, View convertView, ViewGroup parent, int layout)
		{
			var view = convertView ?? LayoutInflater.From (Context).Inflate (layout, parent, false);
			// When no TextView is found this stub leaves the view's text unset, where Android's
			// ArrayAdapter throws; with an id of 0 it also tries Text1, which Android does not.
			var text = textViewResourceId == 0 ? view as TextView ?? view.FindViewById<TextView> (Android.Resource.Id.Text1) : view.FindViewById<TextView> (textViewResourceId);
			if (text != null) {
				var item = items [position];
				text.Text = item is ICharSequence cs ? cs.ToString () : item?.ToString ();
			}
			return view;
		}
	}

	public partial class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter (Context context, int resource) : base (context, resource) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId) : base (context, resource, textViewResourceId) { }
		public ArrayAdapter (Context context, int resource, IList<T> objects) : base (context, resource, 0, objects?.ToList () ?? new List<T> ()) { }
		public ArrayAdapter (Context context, int resource, T[] objects) : base (context, resource, 0, objects.ToList ()) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId, IList<T> objects) : base (context, resource, textViewResourceId, objects?.ToList () ?? new List<T> ()) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId, T[] objects) : base (context, resource, textViewResourceId, objects.ToList ()) { }
		/// <summary>
		/// Ignores the handle and builds an empty adapter with no context, unlike Mono.Android,
		/// which wraps the existing Java object.
		/// </summary>
		protected ArrayAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (null, 0) { }

		public new T GetItem (int position) => (T) Items [position];
		public void Add (T item) { Items.Add (item); NotifyDataSetChanged (); }
		public void AddAll (ICollection<T> collection) { Items.AddRange (collection.Cast<object> ()); NotifyDataSetChanged (); }
		public void Insert (T item, int index) { Items.Insert (index, item); NotifyDataSetChanged (); }
		public void Remove (T item) { Items.Remove (item); NotifyDataSetChanged (); }
	}

	public abstract partial class AdapterView : ViewGroup
	{
		public const int InvalidPosition = -1;
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AdapterView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		protected IAdapter RawAdapter { get; set; }
		public int SelectedItemPosition { get; protected set; } = InvalidPosition;
		public int Count => RawAdapter?.Count ?? 0;

		protected void RaiseItemSelected (int position)
		{
			var view = GetChildAt (position);
			ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, view, position, position));
		}

		/// <summary>Builds one child view for each item the adapter holds.</summary>
		protected void Populate (bool dropDown)
		{
			RemoveAllViews ();
			var a = RawAdapter;
			if (a == null) return;
			for (int i = 0; i < a.Count; i++) {
				var v = dropDown && a is ISpinnerAdapter sa ? sa.GetDropDownView (i, null, this) : a.GetView (i, null, this);
				if (v == null) continue;
				(v.Parent as ViewGroup)?.RemoveView (v);
				int position = i;
				v.Click += (s, e) => OnChildClicked (v, position);
				AddView (v);
			}
		}

		internal abstract void OnChildClicked (View child, int position);

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public abstract partial class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AdapterView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual T Adapter { get => RawAdapter as T; set => SetAdapterInternal (value); }
		internal virtual void SetAdapterInternal (T adapter) => RawAdapter = adapter;
	}

	/// <summary>
	/// A drop-down: shows the selected item's view; a tap opens its list (one child per item);
	/// choosing one selects it and raises ItemSelected.
	/// </summary>
	public partial class Spinner : AdapterView<ISpinnerAdapter>
	{
		public Spinner (Context context) : base (context) { }
		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Spinner (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public Spinner (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected Spinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>True while the list of items shows.</summary>
		public bool IsDropDownShowing { get; private set; }

		internal override void SetAdapterInternal (ISpinnerAdapter adapter)
		{
			if (RawAdapter is BaseAdapter old) old.Changed -= OnChanged;
			base.SetAdapterInternal (adapter);
			if (adapter is BaseAdapter b) b.Changed += OnChanged;
			IsDropDownShowing = false;
			if (adapter != null && adapter.Count > 0) {
				SelectedItemPosition = 0;
				Show ();
				// Android reports the first selection once the spinner is laid out.
				Post (() => { if (SelectedItemPosition == 0) RaiseItemSelected (0); });
			} else {
				SelectedItemPosition = InvalidPosition;
				Show ();
			}
		}

		void OnChanged (object sender, EventArgs e)
		{
			if (SelectedItemPosition >= Count) SelectedItemPosition = Count > 0 ? Count - 1 : InvalidPosition;
			Show ();
		}

		void Show ()
		{
			// With the list showing, the items become the spinner's own children here, while
			// Android's Spinner shows them in a separate popup or dialog.
			if (IsDropDownShowing) { Populate (true); return; }
			RemoveAllViews ();
			if (RawAdapter != null && SelectedItemPosition >= 0 && SelectedItemPosition < RawAdapter.Count) {
				var v = RawAdapter.GetView (SelectedItemPosition, null, this);
				if (v != null) { (v.Parent as ViewGroup)?.RemoveView (v); v.Click += (s, e) => PerformClick (); AddView (v); }
			}
		}

		public virtual void SetSelection (int position) => SetSelection (position, false);
		public virtual void SetSelection (int position, bool animate)
		{
			if (position < 0 || position >= Count) return;
			bool changed = position != SelectedItemPosition;
			SelectedItemPosition = position;
			IsDropDownShowing = false;
			Show ();
			if (changed) RaiseItemSelected (position);
		}

		public override bool PerformClick ()
		{
			if (!Enabled) return false;
			base.PerformClick ();
			// Each click toggles the list here, whereas Android's Spinner only opens its popup
			// when it is not already showing.
			IsDropDownShowing = !IsDropDownShowing;
			Show ();
			return true;
		}

		internal override void OnChildClicked (View child, int position)
		{
			if (IsDropDownShowing) {
				bool changed = position != SelectedItemPosition;
				SelectedItemPosition = position;
				IsDropDownShowing = false;
				Show ();
				// Android raises ItemSelected only when the selection changes.
				if (changed) RaiseItemSelected (position);
			}
		}
	}
}
