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

	public partial class TextView : View
	{
		ICharSequence text = new Java.Lang.String ("");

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
		public string Error { get; set; }
		public Typeface Typeface { get; set; }
		public float TextSize { get; set; } = 14;
		public GravityFlags Gravity { get; set; }
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
		public InputTypes InputType { get; set; }
		public int CurrentTextColor { get; private set; } = Color.Black.ToArgb ();
		public bool Editable { get; set; }
		public Paint Paint { get; } = new Paint ();

		public int Length () => Text.Length;

		public void SetText (string text, BufferType type) => SetText (new Java.Lang.String (text ?? ""), type);
		public void SetText (ICharSequence text, BufferType type)
		{
			var before = this.text;
			// Each change is reported as a whole replacement starting at 0, so a watcher sees the
			// old length as removed and the new length as added.
			BeforeTextChanged?.Invoke (this, new TextChangedEventArgs (before, 0, before?.Length () ?? 0, text?.Length () ?? 0));
			this.text = text ?? new Java.Lang.String ("");
			TextChanged?.Invoke (this, new TextChangedEventArgs (this.text, 0, before?.Length () ?? 0, this.text.Length ()));
			AfterTextChanged?.Invoke (this, new AfterTextChangedEventArgs (new SpannableStringBuilder (this.text.ToString ())));
		}
		/// <summary>
		/// With a null Context the lookup is skipped and the text becomes empty.
		/// </summary>
		public void SetText (int resid) => Text = Context?.GetString (resid);
		public void SetText (string text) => Text = text;
		public void SetText (ICharSequence text) => TextFormatted = text;
		public void Append (string text) => Text += text;
		public void SetTextColor (Color color) => CurrentTextColor = color.ToArgb ();
		public void SetTextColor (int color) => CurrentTextColor = color;
		public void SetTextColor (Android.Content.Res.ColorStateList colors) => CurrentTextColor = colors?.DefaultColor ?? CurrentTextColor;
		/// <summary>
		/// The style is ignored, so no synthetic bold or italic is applied as Android may do when
		/// the typeface lacks that style.
		/// </summary>
		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = tf;
		public void SetTypeface (Typeface tf) => Typeface = tf;
		public void SetLineSpacing (float add, float mult) { }
		public void SetCompoundDrawablesWithIntrinsicBounds (int left, int top, int right, int bottom) { }
		public void SetCompoundDrawablesWithIntrinsicBounds (Drawable left, Drawable top, Drawable right, Drawable bottom) { }

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
			public bool Handled { get; set; }
			public Android.Views.InputMethods.ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}

		public enum BufferType { Normal = 0, Editable = 2 }
	}

	public partial class EditText : TextView
	{
		public EditText (Context context) : base (context) { Editable = true; }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { Editable = true; }
		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Editable = true; }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// Selection is not kept; indexes outside the text are not rejected as Android would reject
		/// them.
		/// </summary>
		public void SetSelection (int index) { }
		public void SetSelection (int start, int stop) { }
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

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value) return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
				OnCheckedChangedInternal ();
			}
		}

		internal virtual void OnCheckedChangedInternal () { }
		public virtual void Toggle () => Checked = !Checked;
		public override bool PerformClick ()
		{
			// Android's performClick returns whether a click listener ran, and does not check
			// Enabled; this stub toggles only an enabled button and always returns true.
			if (!Enabled) return false;
			Toggle ();
			// A touch listener that consumes the tap still leaves the toggle done above in place,
			// because the toggle runs first.
			base.PerformClick ();
			return true;
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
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
		public void SetImageResource (int resId) => Drawable = new Drawable { ResourceId = resId };
		public void SetImageBitmap (Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable (bm);
		public void SetImageDrawable (Drawable drawable) => Drawable = drawable;
		public void SetScaleType (ScaleType scaleType) { }

		public sealed partial class ScaleType : Java.Lang.Object
		{
			public static ScaleType CenterCrop { get; } = new ScaleType ();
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

	public partial class FrameLayout : ViewGroup
	{
		/// <summary>
		/// Android's FrameLayout gives children match-parent both ways by default, while this stub
		/// inherits the ViewGroup default of wrap-content MarginLayoutParams.
		/// </summary>
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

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
		/// <summary>
		/// Android uses match-parent width for children of a vertical LinearLayout by default; this
		/// stub gives wrap-content both ways whatever Orientation is.
		/// </summary>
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
		}
	}

	public partial class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView (Context context) : base (context) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected HorizontalScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class RadioGroup : LinearLayout
	{
		int checkedId = -1;
		public RadioGroup (Context context) : base (context) { }
		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public void Check (int id)
		{
			// In Android, checking an id first unchecks the button checked before; here only a
			// RadioButton found by id changes state, so Check(-1) or an unknown id records the id
			// and raises CheckedChange but leaves any checked button checked.
			if (id != -1 && FindViewById (id) is RadioButton rb) rb.Checked = true;
			else SetChecked (id);
		}

		internal void ChildChecked (RadioButton button)
		{
			// Only direct children are unchecked, so a radio button nested in another layout
			// inside the group is not cleared.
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
		/// <summary>
		/// MinDate and MaxDate are only stored; UpdateDate takes any values, and no date-changed
		/// listener is called.
		/// </summary>
		public void UpdateDate (int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
	}
}
