// Stand-in for Mono.Android's Android.Views: views hold their state and listeners, and a click
// (PerformClick) runs them; view groups hold their children; the inflater builds views from a
// layout XML file (Android.Views.LayoutInflater).
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	/// <summary>
	/// Every enum here has only the members shown, so an Android constant not listed (such as
	/// MeasureSpec's at-most mode) has no name and casts to an undefined value.
	/// </summary>
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	[Flags]
	public enum SoftInput { AdjustResize = 0x10, AdjustPan = 0x20, AdjustNothing = 0x30 }

	[Flags]
	public enum GravityFlags { Left = 3, Right = 5, Top = 48, Bottom = 80, Center = 17, Start = 8388611, Fill = 119 }

	public enum Keycode { Back = 4 }
	public enum KeyEventActions { Down = 0, Up = 1 }
	public enum MotionEventActions { Down = 0, Up = 1, Cancel = 3, Outside = 4 }
	public enum ImportantForAccessibility { Yes = 1, No = 2, NoHideDescendants = 4 }
	public enum FocusSearchDirection { Down = 130, Up = 33 }

	public partial interface IViewParent : IJavaObject
	{
		IViewParent Parent { get; }
		void RequestLayout ();
	}

	public partial class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
	}

	public partial class MotionEvent : Java.Lang.Object
	{
		public MotionEvent (MotionEventActions action) { Action = action; }
		public MotionEventActions Action { get; }
	}

	public partial class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper () { }
		public ContextThemeWrapper (Context baseContext, int themeResId) : base (baseContext) { }
		public ContextThemeWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public partial class View : Java.Lang.Object, IViewParent
	{
		static int nextGeneratedId = 1;
		readonly Context context;
		IOnClickListener clickListener;
		IOnTouchListener touchListener;
		ViewStates visibility;
		bool enabled = true;

		public View (Context context) { this.context = context; }
		public View (Context context, IAttributeSet attrs) : this (context) { Attributes = attrs; }
		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>The layout attributes the view was inflated with.</summary>
		public IAttributeSet Attributes { get; }
		public Context Context => context;
		public virtual int Id { get; set; } = -1;
		public IViewParent Parent { get; internal set; }
		public Java.Lang.Object Tag { get; set; }
		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
		public virtual ViewStates Visibility { get => visibility; set => visibility = value; }
		public virtual bool Enabled { get => enabled; set => enabled = value; }
		public bool Clickable { get; set; }
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public bool Selected { get; set; }
		public bool Activated { get; set; }
		public bool IsFocused { get; private set; }
		public bool HasFocus => IsFocused;
		public virtual string ContentDescription { get; set; }
		public Java.Lang.ICharSequence ContentDescriptionFormatted { get => ContentDescription == null ? null : new Java.Lang.String (ContentDescription); set => ContentDescription = value?.ToString (); }
		public ImportantForAccessibility ImportantForAccessibility { get; set; }
		public bool AccessibilityHeading { get; set; }
		public bool FocusedByDefault { get; set; }
		public float Alpha { get; set; } = 1;
		public float Elevation { get; set; }
		public virtual Drawable Background { get; set; }
		/// <summary>
		/// Left and Top are always 0, and Right and Bottom equal Width and Height; in Android these
		/// four give the view's position in its parent after layout.
		/// </summary>
		public int Left => 0;
		public int Top => 0;
		public int Right => Width;
		public int Bottom => Height;
		public int Width { get; protected set; }
		public int Height { get; protected set; }
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public int ScrollY { get; protected set; }
		public Android.Content.Res.Resources Resources => context?.Resources ?? Android.Content.Res.Resources.System;
		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver ();
		public Handler Handler { get; } = new Handler ();

		public event EventHandler Click;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public event EventHandler<KeyEventArgs> KeyPress;
		public event EventHandler<ScrollChangeEventArgs> ScrollChange;

		public void SetOnClickListener (IOnClickListener l) { clickListener = l; Clickable = true; }
		public void SetOnTouchListener (IOnTouchListener l) => touchListener = l;
		public bool HasOnClickListeners => clickListener != null || Click != null;

		/// <summary>A tap: touch listeners first (one that consumes the touch stops it), then the click.</summary>
		public virtual bool PerformClick ()
		{
			if (!Enabled) return false;
			if (touchListener != null || Touch != null) {
				var down = new MotionEvent (MotionEventActions.Down);
				bool consumed = touchListener?.OnTouch (this, down) ?? false;
				var args = new TouchEventArgs (true, down);
				if (Touch != null) { Touch (this, args); consumed |= args.Handled; }
				var up = new MotionEvent (MotionEventActions.Up);
				consumed |= touchListener?.OnTouch (this, up) ?? false;
				if (Touch != null) { var a2 = new TouchEventArgs (true, up); Touch (this, a2); consumed |= a2.Handled; }
				if (consumed) return true;
			}
			if (clickListener == null && Click == null) return false;
			OnClickInternal ();
			clickListener?.OnClick (this);
			Click?.Invoke (this, EventArgs.Empty);
			return true;
		}

		internal virtual void OnClickInternal () { }

		public void SetBackgroundColor (Color color) => Background = new ColorDrawable (color);
		public void SetBackgroundColor (int color) => Background = new ColorDrawable (new Color (color));
		public void SetBackgroundResource (int resid) => Background = new Drawable { ResourceId = resid };
		public void SetBackgroundDrawable (Drawable background) => Background = background;
		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }

		/// <summary>
		/// Android returns false for a view that is not focusable, while this stub marks any view
		/// focused and returns true; focus is never taken from another view or cleared.
		/// </summary>
		public bool RequestFocus () { IsFocused = true; FocusChange?.Invoke (this, new FocusChangeEventArgs (true)); return true; }
		public bool RequestFocus (FocusSearchDirection direction) => RequestFocus ();
		public virtual void RequestLayout () { }
		public bool Post (Action action) { App.ActivityThread.Post (action); return true; }
		public bool Post (Java.Lang.IRunnable action) { App.ActivityThread.Post (action.Run); return true; }
		public bool PostDelayed (Action action, long delayMillis) { App.ActivityThread.PostDelayed (action, delayMillis); return true; }
		public void SendAccessibilityEvent (Android.Views.Accessibility.EventTypes eventType) { }

		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);
		/// <summary>
		/// Android's default measure gives the suggested minimum size for an unspecified spec, but
		/// this stub always takes the spec's size, so an unspecified spec of size 0 measures as 0.
		/// </summary>
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension (MeasureSpec.GetSize (widthMeasureSpec), MeasureSpec.GetSize (heightMeasureSpec));
		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }
		protected virtual void OnFinishInflate () { }
		internal void FinishInflate () => OnFinishInflate ();

		public static View Inflate (Context context, int resource, ViewGroup root) => LayoutInflater.From (context).Inflate (resource, root);

		public View FindViewById (int id) => FindViewTraversal (id);
		public T FindViewById<T> (int id) where T : View => FindViewTraversal (id) as T;
		internal virtual View FindViewTraversal (int id) => id == Id && id != -1 ? this : null;
		/// <summary>
		/// This is always null here, even for a view in a window, where Android gives that window's
		/// token.
		/// </summary>
		public Android.OS.IBinder WindowToken => null;

		IViewParent IViewParent.Parent => Parent;

		public partial interface IOnClickListener : IJavaObject { void OnClick (View v); }
		public partial interface IOnTouchListener : IJavaObject { bool OnTouch (View v, MotionEvent e); }

		public class TouchEventArgs : EventArgs { public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; } public bool Handled { get; set; } public MotionEvent Event { get; } }
		public class FocusChangeEventArgs : EventArgs { public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; } public bool HasFocus { get; } }
		public class KeyEventArgs : EventArgs { public KeyEventArgs (bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; } public bool Handled { get; set; } public Keycode KeyCode { get; } public KeyEvent Event { get; } }
		public class ScrollChangeEventArgs : EventArgs { }

		public static partial class MeasureSpec
		{
			public static int GetSize (int measureSpec) => measureSpec & 0x3fffffff;
			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & unchecked ((int) 0xc0000000));
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int) mode;
		}
	}

	public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000 }

	public partial class ViewTreeObserver : Java.Lang.Object
	{
		public event EventHandler GlobalLayout;
	}

	public partial class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public virtual void AddView (View child) => AddView (child, -1, child.LayoutParameters);
		public virtual void AddView (View child, int index) => AddView (child, index, child.LayoutParameters);
		public virtual void AddView (View child, LayoutParams @params) => AddView (child, -1, @params);
		public virtual void AddView (View child, int width, int height) => AddView (child, -1, new LayoutParams (width, height));
		public virtual void AddView (View child, int index, LayoutParams @params)
		{
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.LayoutParameters = @params ?? GenerateDefaultLayoutParams ();
			child.Parent = this;
			// Android throws IndexOutOfBoundsException for an index past the child count, while
			// this stub appends such a child at the end.
			if (index < 0 || index > children.Count) children.Add (child);
			else children.Insert (index, child);
			OnViewAdded (child);
		}

		/// <summary>
		/// Android's ViewGroup default is a plain LayoutParams of wrap-content both ways; this stub
		/// gives MarginLayoutParams.
		/// </summary>
		protected virtual LayoutParams GenerateDefaultLayoutParams () => new MarginLayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
		public virtual void OnViewAdded (View child) { }
		public virtual void OnViewRemoved (View child) { }

		public virtual void RemoveView (View view)
		{
			if (view != null && children.Remove (view)) {
				view.Parent = null;
				OnViewRemoved (view);
			}
		}
		public virtual void RemoveAllViews () { foreach (var c in children.ToArray ()) RemoveView (c); }

		internal override View FindViewTraversal (int id)
		{
			if (id == Id && id != -1) return this;
			foreach (var c in children.ToArray ()) {
				var v = c.FindViewTraversal (id);
				if (v != null) return v;
			}
			return null;
		}

		/// <summary>Children in order, for whatever walks the view tree (the host's screen print).</summary>
		public IReadOnlyList<View> Children => children.ToArray ();

		public partial class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public LayoutParams (LayoutParams source) { Width = source.Width; Height = source.Height; }
			/// <summary>
			/// The attribute set is ignored, so Width and Height stay 0, whereas Android reads
			/// layout_width and layout_height from it.
			/// </summary>
			public LayoutParams (Context c, IAttributeSet attrs) { }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public partial class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public MarginLayoutParams (LayoutParams source) : base (source) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins (int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}

	/// <summary>A window: its decor view holds the content.</summary>
	public partial class Window : Java.Lang.Object
	{
		public Window () { DecorView = new Android.Widget.FrameLayout (null); }
		public ViewGroup DecorView { get; }
		public int NavigationBarColor { get; set; }
		public void SetNavigationBarColor (Color color) => NavigationBarColor = color.ToArgb ();
		/// <summary>
		/// The drawable is dropped; nothing records a window background.
		/// </summary>
		public void SetBackgroundDrawable (Drawable drawable) { }
		public View FindViewById (int id) => DecorView.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => DecorView.FindViewById<T> (id);
	}
}

namespace Android.Views.InputMethods
{
	[Flags] public enum HideSoftInputFlags { None = 0 }
	[Flags] public enum ImeAction { None = 1, Search = 3, Send = 4, Next = 5 }

	public partial class InputMethodManager : Java.Lang.Object
	{
		/// <summary>
		/// Always reports true without tracking any keyboard state.
		/// </summary>
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags) => true;
	}
}

namespace Android.Views.Accessibility
{
	public enum EventTypes { ViewFocused = 8 }
}
