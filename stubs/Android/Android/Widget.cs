// Stand-in for Mono.Android's Android.Widget: text, buttons, images, layouts, adapters and
// adapter views. Views keep their text and state; a click on a compound button toggles it; an
// adapter view builds a child view for each item its adapter holds.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }
	public enum ToastLength { Short = 0, Long = 1 }
	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

	public partial class TextView : View
	{
		ICharSequence text = new Java.Lang.String ("");
		readonly List<ITextWatcher> watchers = new List<ITextWatcher> ();

		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
		public event EventHandler<EditorActionEventArgs> EditorAction;

		public virtual string Text { get => text?.ToString () ?? ""; set => SetText (new Java.Lang.String (value ?? ""), BufferType.Normal); }
		public ICharSequence TextFormatted { get => text; set => SetText (value, BufferType.Normal); }
		public string Hint { get; set; }
		public ICharSequence HintFormatted { get => Hint == null ? null : new Java.Lang.String (Hint); set => Hint = value?.ToString (); }
		public string Error { get; set; }
		public Typeface Typeface { get; set; }
		public float TextSize { get; set; } = 14;
		public GravityFlags Gravity { get; set; }
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
		public PaintFlags PaintFlags { get; set; }
		public InputTypes InputType { get; set; }
		public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
		public TextUtils.TruncateAt Ellipsize { get; set; }
		public bool LinksClickable { get; set; }
		public Android.Text.Util.MatchOptions AutoLinkMask { get; set; }
		public int MaxLines { get; set; }
		public int CurrentTextColor { get; private set; } = Color.Black.ToArgb ();
		public Android.Content.Res.ColorStateList TextColors => new Android.Content.Res.ColorStateList (CurrentTextColor);
		public Android.Content.Res.ColorStateList LinkTextColors { get; set; }
		public int SelectionStart { get; private set; }
		public int SelectionEnd { get; private set; }
		public bool Editable { get; set; }
		public new TextAlignment TextAlignment { get; set; }
		public IInputFilter[] GetFilters () => filters;
		IInputFilter[] filters = new IInputFilter [0];
		public int LineCount => Text.Split ('\n').Length;
		public Layout Layout => null;
		public Paint Paint { get; } = new Paint ();

		public int Length () => Text.Length;

		public void SetText (string text, BufferType type) => SetText (new Java.Lang.String (text ?? ""), type);
		public void SetText (ICharSequence text, BufferType type)
		{
			var before = this.text;
			BeforeTextChanged?.Invoke (this, new TextChangedEventArgs (before, 0, before?.Length () ?? 0, text?.Length () ?? 0));
			foreach (var w in watchers.ToArray ()) w.BeforeTextChanged (before, 0, before?.Length () ?? 0, text?.Length () ?? 0);
			this.text = text ?? new Java.Lang.String ("");
			SelectionStart = SelectionEnd = this.text.Length ();
			TextChanged?.Invoke (this, new TextChangedEventArgs (this.text, 0, before?.Length () ?? 0, this.text.Length ()));
			foreach (var w in watchers.ToArray ()) w.OnTextChanged (this.text, 0, before?.Length () ?? 0, this.text.Length ());
			var editable = new SpannableStringBuilder (this.text.ToString ());
			AfterTextChanged?.Invoke (this, new AfterTextChangedEventArgs (editable));
			foreach (var w in watchers.ToArray ()) w.AfterTextChanged (editable);
		}
		public void SetText (int resid) => Text = Context?.GetString (resid);
		public void SetText (string text) => Text = text;
		public void SetText (ICharSequence text) => TextFormatted = text;
		public void Append (string text) => Text += text;
		public void SetHint (int resid) => Hint = Context?.GetString (resid);
		public void SetTextColor (Color color) => CurrentTextColor = color.ToArgb ();
		public void SetTextColor (int color) => CurrentTextColor = color;
		public void SetTextColor (Android.Content.Res.ColorStateList colors) => CurrentTextColor = colors?.DefaultColor ?? CurrentTextColor;
		public void SetHintTextColor (Color color) { }
		public void SetLinkTextColor (Color color) { }
		public void SetTextSize (ComplexUnitType unit, float size) => TextSize = size;
		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = tf;
		public void SetTypeface (Typeface tf) => Typeface = tf;
		public void SetTextAppearance (int resId) { }
		public void SetTextAppearance (Context context, int resId) { }
		public void SetMaxLines (int maxLines) => MaxLines = maxLines;
		public void SetLines (int lines) { }
		public void SetSingleLine (bool singleLine) { }
		public void SetAllCaps (bool allCaps) { }
		public void SetFilters (IInputFilter[] filters) => this.filters = filters;
		public void SetLineSpacing (float add, float mult) { }
		public void SetCompoundDrawablesWithIntrinsicBounds (int left, int top, int right, int bottom) { }
		public void SetCompoundDrawablesWithIntrinsicBounds (Drawable left, Drawable top, Drawable right, Drawable bottom) { }
		public void SetCompoundDrawablesRelativeWithIntrinsicBounds (int start, int top, int end, int bottom) { }
		public void SetCompoundDrawablesRelativeWithIntrinsicBounds (Drawable start, Drawable top, Drawable end, Drawable bottom) { }
		public void SetCompoundDrawables (Drawable left, Drawable top, Drawable right, Drawable bottom) { }
		public void SetRawInputType (InputTypes type) => InputType = type;
		public void SetHorizontallyScrolling (bool whether) { }
		public void AddTextChangedListener (ITextWatcher watcher) => watchers.Add (watcher);
		public void RemoveTextChangedListener (ITextWatcher watcher) => watchers.Remove (watcher);

		/// <summary>The keyboard's action key on this view.</summary>
		public void OnEditorAction (Android.Views.InputMethods.ImeAction actionCode) => EditorAction?.Invoke (this, new EditorActionEventArgs (false, actionCode, null));

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
			public bool Handled { get; set; }
			public Android.Views.InputMethods.ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}

		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
	}

	public partial class EditText : TextView
	{
		public EditText (Context context) : base (context) { Editable = true; }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { Editable = true; }
		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Editable = true; }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public void SetSelection (int index) { }
		public void SetSelection (int start, int stop) { }
		public void SelectAll () { }
		public IEditable EditableText => new SpannableStringBuilder (Text);
	}

	public partial class AutoCompleteTextView : EditText
	{
		public AutoCompleteTextView (Context context) : base (context) { }
		public AutoCompleteTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public IListAdapter Adapter { get; set; }
		public int Threshold { get; set; }
		public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
		public void ShowDropDown () { }
		public void DismissDropDown () { }
		public void SetAdapter<T> (T adapter) where T : IListAdapter => Adapter = adapter;
	}

	public partial class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Button (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public Button (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class CompoundButton : Button
	{
		bool isChecked;
		public CompoundButton (Context context) : base (context) { }
		public CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CompoundButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		IOnCheckedChangeListener listener;
		public void SetOnCheckedChangeListener (IOnCheckedChangeListener listener) => this.listener = listener;
		public Drawable ButtonDrawable { get; set; }
		public Android.Content.Res.ColorStateList ButtonTintList { get; set; }
		public void SetButtonDrawable (int resId) { }

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value) return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
				listener?.OnCheckedChanged (this, value);
				OnCheckedChangedInternal ();
			}
		}

		internal virtual void OnCheckedChangedInternal () { }
		public virtual void Toggle () => Checked = !Checked;
		public override bool PerformClick ()
		{
			if (!Enabled) return false;
			Toggle ();
			base.PerformClick ();
			return true;
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}

		public partial interface IOnCheckedChangeListener : IJavaObject { void OnCheckedChanged (CompoundButton buttonView, bool isChecked); }
	}

	public partial class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public CheckBox (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	public partial class Switch : CompoundButton
	{
		public Switch (Context context) : base (context) { }
		public Switch (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Switch (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public Android.Content.Res.ColorStateList ThumbTintList { get; set; }
		public Android.Content.Res.ColorStateList TrackTintList { get; set; }
	}

	public partial class ToggleButton : CompoundButton
	{
		public ToggleButton (Context context) : base (context) { }
		public ToggleButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public partial class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context) { }
		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RadioButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		/// <summary>A radio button is checked by a click, never unchecked by one.</summary>
		public override void Toggle () { if (!Checked) Checked = true; }
		internal override void OnCheckedChangedInternal () { if (Checked) (Parent as RadioGroup)?.ChildChecked (this); }
	}

	public partial class ImageView : View
	{
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Drawable Drawable { get; private set; }
		public int ImageResource { get; private set; }
		public Android.Content.Res.ColorStateList ImageTintList { get; set; }
		public ScaleType ScaleTypeValue { get; private set; }
		public bool AdjustViewBounds { get; set; }
		public void SetImageResource (int resId) { ImageResource = resId; Drawable = new Drawable { ResourceId = resId }; }
		public void SetImageBitmap (Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable (bm);
		public virtual void SetImageDrawable (Drawable drawable) => Drawable = drawable;
		public void SetImageURI (Android.Net.Uri uri) { }
		public void SetScaleType (ScaleType scaleType) => ScaleTypeValue = scaleType;
		public void SetColorFilter (Color color) { }
		public void SetColorFilter (Color color, PorterDuff.Mode mode) { }
		public void SetColorFilter (int color) { }
		public void ClearColorFilter () { }
		public void SetImageAlpha (int alpha) { }

		public sealed partial class ScaleType : Java.Lang.Object
		{
			public static ScaleType CenterCrop { get; } = new ScaleType ();
			public static ScaleType CenterInside { get; } = new ScaleType ();
			public static ScaleType FitCenter { get; } = new ScaleType ();
			public static ScaleType FitXy { get; } = new ScaleType ();
			public static ScaleType Center { get; } = new ScaleType ();
			public static ScaleType Matrix { get; } = new ScaleType ();
		}
	}

	public partial class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
	}

	public partial class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }
		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ProgressBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public int Progress { get; set; }
		public int Max { get; set; } = 100;
		public bool Indeterminate { get; set; }
		public Drawable IndeterminateDrawable { get; set; }
		public Android.Content.Res.ColorStateList IndeterminateTintList { get; set; }
		public Android.Content.Res.ColorStateList ProgressTintList { get; set; }
	}

	public partial class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Drawable Foreground { get; set; }

		public new partial class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, GravityFlags gravity) : base (width, height) { Gravity = gravity; }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public GravityFlags Gravity { get; set; }
		}
	}

	public partial class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Orientation Orientation { get; set; }
		public float WeightSum { get; set; }
		public void SetGravity (GravityFlags gravity) { }
		public void SetHorizontalGravity (GravityFlags gravity) { }
		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		public new partial class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }
			public LayoutParams (ViewGroup.LayoutParams p) : base (p) { }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public partial class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public new partial class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public void AddRule (LayoutRules verb) { }
			public void AddRule (LayoutRules verb, int subject) { }
			public void RemoveRule (LayoutRules verb) { }
		}
	}

	public enum LayoutRules { AlignParentBottom = 12, AlignParentTop = 10, CenterInParent = 13, Below = 3, Above = 2, AlignParentEnd = 21, AlignParentStart = 20, CenterHorizontal = 14, CenterVertical = 15, RightOf = 1, LeftOf = 0 }

	public partial class TableLayout : LinearLayout
	{
		public TableLayout (Context context) : base (context) { }
		public TableLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public partial class TableRow : LinearLayout
	{
		public TableRow (Context context) : base (context) { }
		public TableRow (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public partial class GridLayout : ViewGroup
	{
		public GridLayout (Context context) : base (context) { }
		public GridLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public partial class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public bool FillViewport { get; set; }
		public bool SmoothScrollingEnabled { get; set; }
		public void SmoothScrollTo (int x, int y) => ScrollTo (x, y);
		public bool FullScroll (FocusSearchDirection direction) => true;
		public bool PageScroll (FocusSearchDirection direction) => true;
	}

	public partial class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView (Context context) : base (context) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected HorizontalScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public void SmoothScrollTo (int x, int y) => ScrollTo (x, y);
	}

	public partial class RadioGroup : LinearLayout
	{
		int checkedId = -1;
		public RadioGroup (Context context) : base (context) { }
		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		public int CheckedRadioButtonId => checkedId;

		public void Check (int id)
		{
			if (id != -1 && FindViewById (id) is RadioButton rb) rb.Checked = true;
			else SetChecked (id);
		}

		public void ClearCheck ()
		{
			foreach (var c in Children) if (c is RadioButton rb) rb.Checked = false;
			SetChecked (-1);
		}

		internal void ChildChecked (RadioButton button)
		{
			foreach (var c in Children) if (c is RadioButton rb && rb != button) rb.Checked = false;
			SetChecked (button.Id);
		}

		void SetChecked (int id)
		{
			if (checkedId == id) return;
			checkedId = id;
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (id));
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (int checkedId) { CheckedId = checkedId; }
			public int CheckedId { get; }
		}
	}

	public partial class Toast : Java.Lang.Object
	{
		/// <summary>The toasts shown, the latest last.</summary>
		public static List<string> Shown { get; } = new List<string> ();
		string text;
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast { text = text };
		public static Toast MakeText (Context context, int resId, ToastLength duration) => new Toast { text = context?.GetString (resId) };
		public static Toast MakeText (Context context, ICharSequence text, ToastLength duration) => new Toast { text = text?.ToString () };
		public void Show () { lock (Shown) Shown.Add (text); }
		public void SetGravity (GravityFlags gravity, int xOffset, int yOffset) { }
	}

	public partial class DatePicker : FrameLayout
	{
		public DatePicker (Context context) : base (context) { }
		public DatePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public int Year { get; private set; } = DateTime.Today.Year;
		public int Month { get; private set; } = DateTime.Today.Month - 1;
		public int DayOfMonth { get; private set; } = DateTime.Today.Day;
		public DateTime DateTime => new DateTime (Year, Month + 1, DayOfMonth);
		public long MinDate { get; set; }
		public long MaxDate { get; set; }
		public void UpdateDate (int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
	}

	public partial class NumberPicker : LinearLayout
	{
		public NumberPicker (Context context) : base (context) { }
		public NumberPicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public int Value { get; set; }
		public int MinValue { get; set; }
		public int MaxValue { get; set; }
		public string[] GetDisplayedValues () => displayed;
		public void SetDisplayedValues (string[] values) => displayed = values;
		string[] displayed;
		public bool WrapSelectorWheel { get; set; }
	}

	public partial class SearchView : LinearLayout
	{
		public SearchView (Context context) : base (context) { }
		public SearchView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public partial class PopupWindow : Java.Lang.Object
	{
		public PopupWindow () { }
		public PopupWindow (View contentView, int width, int height) { ContentView = contentView; }
		public PopupWindow (View contentView, int width, int height, bool focusable) { ContentView = contentView; }
		public View ContentView { get; set; }
		public bool IsShowing { get; private set; }
		public bool Focusable { get; set; }
		public bool OutsideTouchable { get; set; }
		public float Elevation { get; set; }
		public event EventHandler DismissEvent;
		public void SetBackgroundDrawable (Drawable background) { }
		public void ShowAsDropDown (View anchor) => IsShowing = true;
		public void ShowAsDropDown (View anchor, int xoff, int yoff) => IsShowing = true;
		public void ShowAtLocation (View parent, GravityFlags gravity, int x, int y) => IsShowing = true;
		public void Dismiss () { IsShowing = false; DismissEvent?.Invoke (this, EventArgs.Empty); }
	}

	public partial class ListPopupWindow : Java.Lang.Object
	{
		public ListPopupWindow (Context context) { }
	}

	public partial class Filter : Java.Lang.Object { }
}
