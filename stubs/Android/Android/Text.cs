// Stand-in for Mono.Android's Android.Text: char sequences with spans, HTML to text, input types,
// watchers, movement and transformation methods.
using System.Text.RegularExpressions;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		Null = 0, ClassNumber = 2, ClassPhone = 3,
	}

	[Flags] public enum SpanTypes { ExclusiveExclusive = 33 }
	[Flags] public enum FromHtmlOptions { ModeLegacy = 0 }

	public partial interface ISpanned : ICharSequence
	{
		Java.Lang.Object[] GetSpans (int start, int end, Java.Lang.Class type);
		int GetSpanStart (Java.Lang.Object tag);
		int GetSpanEnd (Java.Lang.Object tag);
	}

	public partial interface ISpannable : ISpanned
	{
		void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags);
		void RemoveSpan (Java.Lang.Object what);
	}

	public partial interface IEditable : ISpannable
	{
		IEditable Append (string text);
		void Clear ();
		IEditable Replace (int st, int en, string text);
		IEditable Insert (int where, string text);
		IEditable Delete (int st, int en);
	}

	/// <summary>Text and its spans (links, styles).</summary>
	public partial class SpannableString : Java.Lang.Object, ISpannable
	{
		protected System.Text.StringBuilder text;
		protected readonly List<(Java.Lang.Object what, int start, int end)> spans = new List<(Java.Lang.Object, int, int)> ();

		public SpannableString (string source) { text = new System.Text.StringBuilder (source ?? ""); }
		public SpannableString (ICharSequence source)
		{
			text = new System.Text.StringBuilder (source?.ToString () ?? "");
			if (source is SpannableString s) spans.AddRange (s.spans);
		}

		public static SpannableString ValueOf (ICharSequence source) => new SpannableString (source);
		public char CharAt (int index) => text [index];
		public int Length () => text.Length;
		/// <summary>
		/// The copy carries no spans. Android's subSequence keeps the spans that fall inside the
		/// range.
		/// </summary>
		public ICharSequence SubSequenceFormatted (int start, int end) => new SpannableString (text.ToString (start, end - start));
		public override string ToString () => text.ToString ();
		public IEnumerator<char> GetEnumerator () => text.ToString ().GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) { spans.RemoveAll (s => s.what == what); spans.Add ((what, start, end)); }
		public void RemoveSpan (Java.Lang.Object what) => spans.RemoveAll (s => s.what == what);
		public Java.Lang.Object[] GetSpans (int start, int end, Java.Lang.Class type) =>
			spans.Where (s => s.start < end && s.end > start || s.start == start).Select (s => s.what).Where (o => type == null || type.Type.IsInstanceOfType (o)).ToArray ();
		/// <summary>
		/// A tag that is not attached gives 0 here, unlike Android, which returns -1. GetSpanEnd
		/// below behaves the same way.
		/// </summary>
		public int GetSpanStart (Java.Lang.Object tag) => spans.FirstOrDefault (s => s.what == tag).start;
		public int GetSpanEnd (Java.Lang.Object tag) => spans.FirstOrDefault (s => s.what == tag).end;
		/// <summary>The spans and where they lie.</summary>
		public IReadOnlyList<(Java.Lang.Object what, int start, int end)> Spans => spans;
	}

	public partial class SpannableStringBuilder : SpannableString, IEditable
	{
		public SpannableStringBuilder () : base ("") { }
		public SpannableStringBuilder (string text) : base (text) { }
		public SpannableStringBuilder (ICharSequence text) : base (text) { }
		public IEditable Append (string s) { text.Append (s); return this; }
		public SpannableStringBuilder Append (ICharSequence s)
		{
			int at = text.Length;
			text.Append (s?.ToString ());
			if (s is SpannableString ss) foreach (var sp in ss.Spans) spans.Add ((sp.what, sp.start + at, sp.end + at));
			return this;
		}
		public SpannableStringBuilder Append (ICharSequence s, Java.Lang.Object what, SpanTypes flags)
		{
			int at = text.Length;
			text.Append (s?.ToString ());
			SetSpan (what, at, text.Length, flags);
			return this;
		}
		public void Clear () { text.Clear (); spans.Clear (); }
		/// <summary>
		/// Spans are not moved or trimmed by Replace, Insert or Delete, where Android shifts spans
		/// to follow the edited text.
		/// </summary>
		public IEditable Replace (int st, int en, string s) { text.Remove (st, en - st).Insert (st, s); return this; }
		public IEditable Insert (int where, string s) { text.Insert (where, s); return this; }
		public IEditable Delete (int st, int en) { text.Remove (st, en - st); return this; }
	}

	public partial interface ITextWatcher : IJavaObject
	{
		void AfterTextChanged (IEditable s);
		void BeforeTextChanged (ICharSequence s, int start, int count, int after);
		void OnTextChanged (ICharSequence s, int start, int before, int count);
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (ICharSequence text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs (IEditable editable) { Editable = editable; }
		public IEditable Editable { get; }
	}

	/// <summary>HTML to spanned text: tags dropped, breaks and paragraphs as new lines, links as URL spans.</summary>
	public static partial class Html
	{
		public const int FromHtmlModeLegacy = 0;
		public const int FromHtmlModeCompact = 63;

		public static ISpanned FromHtml (string source) => FromHtml (source, FromHtmlOptions.ModeLegacy);
		public static ISpanned FromHtml (string source, FromHtmlOptions flags)
		{
			var result = new SpannableStringBuilder ();
			if (source == null) return result;
			var s = Regex.Replace (source, @"<\s*br\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
			// Each closing block tag yields one newline, and the flags argument is ignored.
			// Android's legacy mode separates blocks with two newlines, and it keeps styles such
			// as bold, which are dropped here.
			s = Regex.Replace (s, @"</\s*(p|div|h\d|li)\s*>", "\n", RegexOptions.IgnoreCase);
			int pos = 0;
			foreach (Match m in Regex.Matches (s, @"<a\s[^>]*href\s*=\s*[""']([^""']*)[""'][^>]*>(.*?)</a\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline)) {
				result.Append (Plain (s.Substring (pos, m.Index - pos)));
				result.Append (new Java.Lang.String (Plain (m.Groups [2].Value)), new Android.Text.Style.URLSpan (System.Net.WebUtility.HtmlDecode (m.Groups [1].Value)), SpanTypes.ExclusiveExclusive);
				pos = m.Index + m.Length;
			}
			result.Append (Plain (s.Substring (pos)));
			var text = result.ToString ();
			int trim = text.Length - text.TrimEnd ('\n').Length;
			// Trailing newlines are removed here, where Android's fromHtml leaves them in the
			// result.
			if (trim > 0) result.Delete (text.Length - trim, text.Length);
			return result;
		}

		static string Plain (string html) => System.Net.WebUtility.HtmlDecode (Regex.Replace (html, "<[^>]*>", ""));
	}
}

namespace Android.Text.Method
{
	public partial interface IMovementMethod : IJavaObject { }
	public partial interface ITransformationMethod : IJavaObject { }

	public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public static IMovementMethod Instance { get; } = new LinkMovementMethod ();
	}

	public partial class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod ();
	}
}

namespace Android.Text.Style
{
	public abstract partial class CharacterStyle : Java.Lang.Object { }

	public abstract partial class ClickableSpan : CharacterStyle
	{
		public abstract void OnClick (View widget);
	}

	public partial class URLSpan : ClickableSpan
	{
		public URLSpan (string url) { URL = url; }
		public string URL { get; }
		public override void OnClick (View widget) => widget.Context?.StartActivity (new Android.Content.Intent (Android.Content.Intent.ActionView, Android.Net.Uri.Parse (URL)));
	}
}
