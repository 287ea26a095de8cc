// Stand-in for Google's Material components: the tab layout (its tabs are views in a strip; a tap
// on a tab selects it and raises TabSelected).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.Tabs
{
	/// <summary>A tab declared in the layout XML; TabLayout turns it into a tab.</summary>
	public partial class TabItem : View
	{
		/// <summary>
		/// Only android:text is read here, while the real TabItem also takes its icon and custom
		/// layout from the XML.
		/// </summary>
		public TabItem (Context context, IAttributeSet attrs) : base (context, attrs) { Text = attrs?.GetAttributeValue ("http://schemas.android.com/apk/res/android", "text"); }
		public string Text { get; }
	}

	public partial class TabLayout : HorizontalScrollView
	{
		readonly List<Tab> tabs = new List<Tab> ();
		readonly LinearLayout strip;
		Tab selected;

		public TabLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			strip = new LinearLayout (context) { Orientation = Orientation.Horizontal };
			base.AddView (strip, -1, new FrameLayout.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
		}

		public event EventHandler<TabSelectedEventArgs> TabSelected;
		public event EventHandler<TabUnselectedEventArgs> TabUnselected;
		public event EventHandler<TabReselectedEventArgs> TabReselected;

		public int TabCount => tabs.Count;
		public int SelectedTabPosition => selected?.Position ?? -1;
		public Tab NewTab () => new Tab (this);
		public Tab GetTabAt (int index) => index >= 0 && index < tabs.Count ? tabs [index] : null;
		public void AddTab (Tab tab) => AddTab (tab, tabs.Count == 0);
		public void AddTab (Tab tab, bool setSelected)
		{
			tabs.Add (tab);
			strip.AddView (tab.View, -1, new LinearLayout.LayoutParams (0, ViewGroup.LayoutParams.MatchParent, 1));
			if (setSelected) SelectTab (tab);
		}
		// A TabItem written in the layout XML becomes a tab.
		public override void AddView (View child, int index, ViewGroup.LayoutParams @params)
		{
			if (child is TabItem item) AddTab (NewTab ().SetText (item.Text));
			else base.AddView (child, index, @params);
		}

		internal void SelectTab (Tab tab)
		{
			if (selected == tab) {
				TabReselected?.Invoke (this, new TabReselectedEventArgs (tab));
				return;
			}
			var old = selected;
			selected = tab;
			if (old != null) { old.View.Selected = false; TabUnselected?.Invoke (this, new TabUnselectedEventArgs (old)); }
			tab.View.Selected = true;
			TabSelected?.Invoke (this, new TabSelectedEventArgs (tab));
		}

		public partial class Tab : Java.Lang.Object
		{
			readonly TabLayout parent;
			internal Tab (TabLayout parent)
			{
				this.parent = parent;
				View = new TabView (parent.Context) { Orientation = Orientation.Vertical, Clickable = true };
				View.Click += (s, e) => Select ();
			}
			public TabView View { get; }
			public View CustomView { get; private set; }
			public string Text { get; set; }
			public int Position => parent.tabs.IndexOf (this);
			public bool IsSelected => parent.selected == this;
			public Tab SetText (string text) { Text = text; if (CustomView == null) { View.RemoveAllViews (); View.AddView (new TextView (View.Context) { Id = global::Android.Resource.Id.Text1, Text = text }); } return this; }
			public Tab SetCustomView (View view)
			{
				View.RemoveAllViews ();
				CustomView = view;
				if (view != null) { (view.Parent as ViewGroup)?.RemoveView (view); View.AddView (view); }
				return this;
			}
			public Tab SetCustomView (int layoutResId) => SetCustomView (LayoutInflater.From (View.Context).Inflate (layoutResId, View, false));
			public void Select () => parent.SelectTab (this);
		}

		public partial class TabView : LinearLayout
		{
			public TabView (Context context) : base (context) { }
		}

		public class TabSelectedEventArgs : EventArgs { public TabSelectedEventArgs (Tab tab) { Tab = tab; } public Tab Tab { get; } }
		public class TabUnselectedEventArgs : EventArgs { public TabUnselectedEventArgs (Tab tab) { Tab = tab; } public Tab Tab { get; } }
		public class TabReselectedEventArgs : EventArgs { public TabReselectedEventArgs (Tab tab) { Tab = tab; } public Tab Tab { get; } }
	}
}
