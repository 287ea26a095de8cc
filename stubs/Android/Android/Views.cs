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
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	[Flags]
	public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, StateAlwaysVisible = 5, AdjustUnspecified = 0, AdjustResize = 0x10, AdjustPan = 0x20, AdjustNothing = 0x30 }

	[Flags]
	public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, Center = 17, CenterHorizontal = 1, CenterVertical = 16, Start = 8388611, End = 8388613, FillHorizontal = 7, Fill = 119 }

	public enum Keycode { Back = 4, Enter = 66, Del = 67 }
	public enum KeyEventActions { Down = 0, Up = 1 }
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4 }
	public enum ImportantForAccessibility { Auto = 0, Yes = 1, No = 2, NoHideDescendants = 4 }
	public enum LayoutDirection { Ltr = 0, Rtl = 1, Inherit = 2, Locale = 3 }
	public enum DescendantFocusability { BeforeDescendants = 0x20000, AfterDescendants = 0x40000, BlockDescendants = 0x60000 }
	[Flags] public enum SystemUiFlags { Visible = 0, LightStatusBar = 0x2000, LayoutStable = 0x100, LayoutFullscreen = 0x400, Fullscreen = 4, HideNavigation = 2 }
	[Flags] public enum StatusBarVisibility { Visible = 0 }
	public enum ScrollAxis { None = 0, Horizontal = 1, Vertical = 2 }
	public enum FocusSearchDirection { Down = 130, Up = 33, Forward = 2, Backward = 1 }

	[Flags]
	public enum WindowManagerFlags
	{
		Secure = 0x2000, KeepScreenOn = 0x80, Fullscreen = 0x400, DrawsSystemBarBackgrounds = unchecked ((int) 0x80000000), TranslucentStatus = 0x4000000, TranslucentNavigation = 0x8000000, LayoutNoLimits = 0x200, DimBehind = 2, NotTouchModal = 0x20, NotFocusable = 8, AltFocusableIm = 0x20000,
	}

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
		public MotionEventActions ActionMasked => Action;
		public float GetX () => 0;
		public float GetY () => 0;
		public float RawX => 0;
		public float RawY => 0;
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
		IOnLongClickListener longClickListener;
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
		public bool LongClickable { get; set; }
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public bool Selected { get; set; }
		public bool Activated { get; set; }
		public bool Pressed { get; set; }
		public bool IsFocused { get; private set; }
		public bool HasFocus => IsFocused;
		public virtual string ContentDescription { get; set; }
		public Java.Lang.ICharSequence ContentDescriptionFormatted { get => ContentDescription == null ? null : new Java.Lang.String (ContentDescription); set => ContentDescription = value?.ToString (); }
		public ImportantForAccessibility ImportantForAccessibility { get; set; }
		public bool AccessibilityHeading { get; set; }
		public string AccessibilityPaneTitle { get; set; }
		public int AccessibilityTraversalAfter { get; set; }
		public int AccessibilityTraversalBefore { get; set; }
		public int LabelFor { get; set; }
		public bool ScreenReaderFocusable { get; set; }
		public bool FocusedByDefault { get; set; }
		public bool HapticFeedbackEnabled { get; set; }
		public float Alpha { get; set; } = 1;
		public float Elevation { get; set; }
		public float Rotation { get; set; }
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		public float ScaleX { get; set; } = 1;
		public float ScaleY { get; set; } = 1;
		public float TranslationZ { get; set; }
		public virtual Drawable Background { get; set; }
		public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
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
		public int PaddingStart => PaddingLeft;
		public int PaddingEnd => PaddingRight;
		public int ScrollX { get; protected set; }
		public int ScrollY { get; protected set; }
		public int MinimumHeight { get; set; }
		public int MinimumWidth { get; set; }
		public bool IsShown { get {
			for (IViewParent v = this; v is View view; v = view.Parent)
				if (view.Visibility != ViewStates.Visible) return false;
			return true;
		} }
		public bool IsAttachedToWindow => Parent != null;
		public LayoutDirection LayoutDirection { get; set; }
		public SystemUiFlags SystemUiVisibility { get; set; }
		public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
		public Android.Content.Res.Resources Resources => context?.Resources ?? Android.Content.Res.Resources.System;
		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver ();
		public virtual bool NestedScrollingEnabled { get; set; }
		public Handler Handler { get; } = new Handler ();
		public bool SoundEffectsEnabled { get; set; }
		public bool FitsSystemWindows { get; set; }
		public float PivotX { get; set; }
		public float PivotY { get; set; }

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public event EventHandler<KeyEventArgs> KeyPress;
		public event EventHandler<LayoutChangeEventArgs> LayoutChange;
		public event EventHandler<ScrollChangeEventArgs> ScrollChange;
		public event EventHandler ViewAttachedToWindow;

		public void SetOnClickListener (IOnClickListener l) { clickListener = l; Clickable = true; }
		public void SetOnTouchListener (IOnTouchListener l) => touchListener = l;
		public void SetOnLongClickListener (IOnLongClickListener l) => longClickListener = l;
		public void SetOnFocusChangeListener (IOnFocusChangeListener l) { }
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

		public bool CallOnClick () { clickListener?.OnClick (this); Click?.Invoke (this, EventArgs.Empty); return true; }

		public virtual bool PerformLongClick ()
		{
			var args = new LongClickEventArgs (true);
			LongClick?.Invoke (this, args);
			return (longClickListener?.OnLongClick (this) ?? false) || LongClick != null;
		}

		public void SetBackgroundColor (Color color) => Background = new ColorDrawable (color);
		public void SetBackgroundColor (int color) => Background = new ColorDrawable (new Color (color));
		public void SetBackgroundResource (int resid) => Background = new Drawable { ResourceId = resid };
		public void SetBackgroundDrawable (Drawable background) => Background = background;
		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
		public void SetPaddingRelative (int start, int top, int end, int bottom) => SetPadding (start, top, end, bottom);
		public void SetMinimumHeight (int minHeight) => MinimumHeight = minHeight;
		public void SetMinimumWidth (int minWidth) => MinimumWidth = minWidth;
		public virtual void SetEnabled (bool enabled) => Enabled = enabled;
		public void SetFocusable (bool focusable) => Focusable = focusable;
		public void SetAccessibilityDelegate (AccessibilityDelegate @delegate) { }
		public void SetLayerType (LayerType layerType, Paint paint) { }
		public void SetX (float x) { }
		public void SetY (float y) { }
		public float GetX () => 0;
		public float GetY () => 0;

		public bool RequestFocus () { IsFocused = true; FocusChange?.Invoke (this, new FocusChangeEventArgs (true)); return true; }
		public bool RequestFocus (FocusSearchDirection direction) => RequestFocus ();
		public void ClearFocus () { if (IsFocused) { IsFocused = false; FocusChange?.Invoke (this, new FocusChangeEventArgs (false)); } }
		public virtual void RequestLayout () { }
		public void Invalidate () { }
		public void PostInvalidate () { }
		public void ForceLayout () { }
		public bool Post (Action action) { App.ActivityThread.Post (action); return true; }
		public bool Post (Java.Lang.IRunnable action) { App.ActivityThread.Post (action.Run); return true; }
		public bool PostDelayed (Action action, long delayMillis) { App.ActivityThread.PostDelayed (action, delayMillis); return true; }
		public bool RemoveCallbacks (Java.Lang.IRunnable action) => true;
		public bool PerformAccessibilityAction (int action, Bundle arguments) => true;
		public void SendAccessibilityEvent (Android.Views.Accessibility.EventTypes eventType) { }
		public void AnnounceForAccessibility (string text) { }
		public void AnnounceForAccessibility (Java.Lang.ICharSequence text) { }
		public bool PerformHapticFeedback (FeedbackConstants feedbackConstant) => true;
		public void ScrollTo (int x, int y) { ScrollX = x; ScrollY = y; }
		public void ScrollBy (int x, int y) { ScrollX += x; ScrollY += y; }
		public void GetLocationOnScreen (int[] outLocation) { outLocation [0] = 0; outLocation [1] = 0; }
		public void GetLocationInWindow (int[] outLocation) { outLocation [0] = 0; outLocation [1] = 0; }
		public bool GetGlobalVisibleRect (Rect r) => IsShown;
		public void GetDrawingRect (Rect outRect) { }
		public void GetHitRect (Rect outRect) { }
		public void BringToFront () { }
		public ViewPropertyAnimator Animate () => new ViewPropertyAnimator (this);
		public void StartAnimation (Android.Views.Animations.Animation animation) { }
		public void ClearAnimation () { }
		public WindowInsetsController WindowInsetsController => null;

		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension (MeasureSpec.GetSize (widthMeasureSpec), MeasureSpec.GetSize (heightMeasureSpec));
		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }
		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }
		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh) { }
		protected virtual void OnDraw (Canvas canvas) { }
		public virtual void Draw (Canvas canvas) => OnDraw (canvas);
		protected virtual void OnAttachedToWindow () { }
		protected virtual void OnDetachedFromWindow () { }
		protected virtual void OnFinishInflate () { }
		internal void FinishInflate () => OnFinishInflate ();
		public virtual bool OnTouchEvent (MotionEvent e) => false;
		public virtual bool DispatchTouchEvent (MotionEvent e) => OnTouchEvent (e);
		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

		public static int GenerateViewId () => Interlocked.Increment (ref nextGeneratedId);
		public static View Inflate (Context context, int resource, ViewGroup root) => LayoutInflater.From (context).Inflate (resource, root);

		public View FindViewById (int id) => FindViewTraversal (id);
		public T FindViewById<T> (int id) where T : View => FindViewTraversal (id) as T;
		public T RequireViewById<T> (int id) where T : View => FindViewById<T> (id) ?? throw new Java.Lang.IllegalArgumentException ("ID does not reference a View inside this View");
		internal virtual View FindViewTraversal (int id) => id == Id && id != -1 ? this : null;
		public View FindViewWithTag (Java.Lang.Object tag) => FindViewWithTagTraversal (tag);
		internal virtual View FindViewWithTagTraversal (Java.Lang.Object tag) => Tag != null && tag != null && Tag.Equals (tag) ? this : null;

		IViewParent IViewParent.Parent => Parent;

		public partial interface IOnClickListener : IJavaObject { void OnClick (View v); }
		public partial interface IOnTouchListener : IJavaObject { bool OnTouch (View v, MotionEvent e); }
		public partial interface IOnLongClickListener : IJavaObject { bool OnLongClick (View v); }
		public partial interface IOnFocusChangeListener : IJavaObject { void OnFocusChange (View v, bool hasFocus); }
		public partial interface IOnKeyListener : IJavaObject { bool OnKey (View v, Keycode keyCode, KeyEvent e); }

		public class LongClickEventArgs : EventArgs { public LongClickEventArgs (bool handled) { Handled = handled; } public bool Handled { get; set; } }
		public class TouchEventArgs : EventArgs { public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; } public bool Handled { get; set; } public MotionEvent Event { get; } }
		public class FocusChangeEventArgs : EventArgs { public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; } public bool HasFocus { get; } }
		public class KeyEventArgs : EventArgs { public KeyEventArgs (bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; } public bool Handled { get; set; } public Keycode KeyCode { get; } public KeyEvent Event { get; } }
		public class LayoutChangeEventArgs : EventArgs { }
		public class ScrollChangeEventArgs : EventArgs { public int ScrollX { get; set; } public int ScrollY { get; set; } public int OldScrollX { get; set; } public int OldScrollY { get; set; } }

		public partial class AccessibilityDelegate : Java.Lang.Object
		{
			public virtual void OnInitializeAccessibilityNodeInfo (View host, Android.Views.Accessibility.AccessibilityNodeInfo info) { }
		}

		public static partial class MeasureSpec
		{
			public static int GetSize (int measureSpec) => measureSpec & 0x3fffffff;
			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & unchecked ((int) 0xc0000000));
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int) mode;
		}
	}

	public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked ((int) 0x80000000) }
	public enum LayerType { None = 0, Software = 1, Hardware = 2 }
	public enum FeedbackConstants { VirtualKey = 1, LongPress = 0, KeyboardTap = 3, ContextClick = 6 }

	public partial class ViewTreeObserver : Java.Lang.Object
	{
		public event EventHandler GlobalLayout;
		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener) { }
		public void RemoveOnGlobalLayoutListener (IOnGlobalLayoutListener listener) { }
		public bool IsAlive => true;
		public partial interface IOnGlobalLayoutListener : IJavaObject { void OnGlobalLayout (); }
	}

	public partial class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		internal ViewPropertyAnimator (View view) { this.view = view; }
		public ViewPropertyAnimator Alpha (float value) { view.Alpha = value; return this; }
		public ViewPropertyAnimator TranslationY (float value) { view.TranslationY = value; return this; }
		public ViewPropertyAnimator TranslationX (float value) { view.TranslationX = value; return this; }
		public ViewPropertyAnimator Rotation (float value) { view.Rotation = value; return this; }
		public ViewPropertyAnimator ScaleX (float value) { view.ScaleX = value; return this; }
		public ViewPropertyAnimator ScaleY (float value) { view.ScaleY = value; return this; }
		public ViewPropertyAnimator SetDuration (long duration) => this;
		public ViewPropertyAnimator SetStartDelay (long delay) => this;
		public ViewPropertyAnimator WithEndAction (Action action) { view.Post (action); return this; }
		public ViewPropertyAnimator SetListener (Android.Animation.Animator.IAnimatorListener listener) => this;
		public void Start () { }
		public void Cancel () { }
	}

	public partial class WindowInsetsController : Java.Lang.Object
	{
		public void SetSystemBarsAppearance (int appearance, int mask) { }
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
		public DescendantFocusability DescendantFocusability { get; set; }
		public bool ClipChildren { get; set; }
		public bool ClipToPadding { get; set; }

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;
		public int IndexOfChild (View child) => children.IndexOf (child);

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
			if (index < 0 || index > children.Count) children.Add (child);
			else children.Insert (index, child);
			OnViewAdded (child);
		}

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
		public virtual void RemoveViewAt (int index) => RemoveView (GetChildAt (index));
		public virtual void RemoveAllViews () { foreach (var c in children.ToArray ()) RemoveView (c); }
		public void RemoveAllViewsInLayout () => RemoveAllViews ();

		internal override View FindViewTraversal (int id)
		{
			if (id == Id && id != -1) return this;
			foreach (var c in children.ToArray ()) {
				var v = c.FindViewTraversal (id);
				if (v != null) return v;
			}
			return null;
		}

		internal override View FindViewWithTagTraversal (Java.Lang.Object tag)
		{
			var self = base.FindViewWithTagTraversal (tag);
			if (self != null) return self;
			foreach (var c in children.ToArray ()) {
				var v = c.FindViewWithTagTraversal (tag);
				if (v != null) return v;
			}
			return null;
		}

		/// <summary>Children in order, for whatever walks the view tree (the host's screen print).</summary>
		public IReadOnlyList<View> Children => children.ToArray ();

		public partial class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public LayoutParams (LayoutParams source) { Width = source.Width; Height = source.Height; }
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
			public int MarginStart { get => LeftMargin; set => LeftMargin = value; }
			public int MarginEnd { get => RightMargin; set => RightMargin = value; }
			public void SetMargins (int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}

	public partial interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	public partial class Display : Java.Lang.Object
	{
		public void GetMetrics (DisplayMetrics outMetrics) { outMetrics.WidthPixels = 1080; outMetrics.HeightPixels = 2340; }
		public void GetSize (Point outSize) { outSize.X = 1080; outSize.Y = 2340; }
	}

	public partial class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams () : base (MatchParent, MatchParent) { }
		public GravityFlags Gravity { get; set; }
		public float DimAmount { get; set; }
		public WindowManagerFlags Flags { get; set; }
		public SoftInput SoftInputMode { get; set; }
		public int WindowAnimations { get; set; }
		public int X { get; set; }
		public int Y { get; set; }
	}

	/// <summary>A window: its decor view holds the content.</summary>
	public partial class Window : Java.Lang.Object
	{
		public Window () { DecorView = new Android.Widget.FrameLayout (null); }
		public ViewGroup DecorView { get; }
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();
		public Color StatusBarColorValue { get; private set; }
		public int StatusBarColor { get; set; }
		public int NavigationBarColor { get; set; }
		public IWindowManager WindowManager => null;
		public WindowInsetsController InsetsController => null;
		public void SetNavigationBarColor (Color color) => NavigationBarColor = color.ToArgb ();
		public void SetStatusBarColor (Color color) => StatusBarColor = color.ToArgb ();
		public void AddFlags (WindowManagerFlags flags) => Attributes.Flags |= flags;
		public void ClearFlags (WindowManagerFlags flags) => Attributes.Flags &= ~flags;
		public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);
		public void SetSoftInputMode (SoftInput mode) => Attributes.SoftInputMode = mode;
		public void SetLayout (int width, int height) { Attributes.Width = width; Attributes.Height = height; }
		public void SetGravity (GravityFlags gravity) => Attributes.Gravity = gravity;
		public void SetBackgroundDrawable (Drawable drawable) { }
		public void SetBackgroundDrawableResource (int resId) { }
		public void SetDimAmount (float amount) => Attributes.DimAmount = amount;
		public void SetWindowAnimations (int resId) { }
		public void RequestFeature (WindowFeatures featureId) { }
		public void SetDecorFitsSystemWindows (bool decorFitsSystemWindows) { }
		public View FindViewById (int id) => DecorView.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => DecorView.FindViewById<T> (id);
	}

	public enum WindowFeatures { NoTitle = 1 }

	public partial interface IMenu : IJavaObject { }
	public partial interface IMenuItem : IJavaObject { int ItemId { get; } }
}

namespace Android.Views.Animations
{
	public partial class Animation : Java.Lang.Object
	{
		public long Duration { get; set; }
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;
		public class AnimationEndEventArgs : EventArgs { }
	}
	public static partial class AnimationUtils
	{
		public static Animation LoadAnimation (Android.Content.Context context, int id) => new Animation ();
	}
	public partial class LinearInterpolator : Java.Lang.Object { }
	public partial class AccelerateDecelerateInterpolator : Java.Lang.Object { }
}

namespace Android.Views.InputMethods
{
	[Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
	[Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
	[Flags] public enum ImeAction { None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7, ImeNull = 0 }

	public partial class InputMethodManager : Java.Lang.Object
	{
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags) => true;
		public bool ShowSoftInput (View view, ShowFlags flags) => true;
		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
		public bool IsActive => false;
	}

	public partial class EditorInfo : Java.Lang.Object { }
}

namespace Android.OS
{
	public partial interface IBinder : Android.Runtime.IJavaObject { }
}

namespace Android.Views
{
	public partial class View
	{
		public Android.OS.IBinder WindowToken => null;
		public Android.OS.IBinder ApplicationWindowToken => null;
	}
}

namespace Android.Views.Accessibility
{
	public enum EventTypes { ViewFocused = 8, ViewAccessibilityFocused = 32768, WindowStateChanged = 32, Announcement = 16384, ViewClicked = 1, ViewSelected = 4 }

	public partial class AccessibilityManager : Java.Lang.Object
	{
		public bool IsEnabled => false;
		public bool IsTouchExplorationEnabled => false;
		public void SendAccessibilityEvent (AccessibilityEvent e) { }
	}

	public partial class AccessibilityEvent : Java.Lang.Object
	{
		public static AccessibilityEvent Obtain () => new AccessibilityEvent ();
		public static AccessibilityEvent Obtain (EventTypes eventType) => new AccessibilityEvent { EventType = eventType };
		public EventTypes EventType { get; set; }
		public string ClassName { get; set; }
		public string PackageName { get; set; }
		public IList<Java.Lang.ICharSequence> Text { get; } = new List<Java.Lang.ICharSequence> ();
	}

	public partial class AccessibilityNodeInfo : Java.Lang.Object
	{
		public string ClassName { get; set; }
		public bool Heading { get; set; }
		public bool Clickable { get; set; }
		public string ContentDescription { get; set; }
		public string HintText { get; set; }
		public void AddAction (AccessibilityAction action) { }
		public void RemoveAction (AccessibilityAction action) { }
		public partial class AccessibilityAction : Java.Lang.Object
		{
			public AccessibilityAction (int actionId, string label) { Id = actionId; Label = label; }
			public int Id { get; }
			public string Label { get; }
			public static AccessibilityAction ActionClick { get; } = new AccessibilityAction (16, null);
		}
	}
}
