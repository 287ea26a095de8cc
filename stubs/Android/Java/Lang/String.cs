// Stand-in for Mono.Android's Java.Lang.String and Java.Lang.StringBuilder: managed text behind
// the Java CharSequence interface.
using System.Collections;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed partial class String : Object, ICharSequence, IComparable
	{
		readonly string value;

		public String (string value)
		{
			this.value = value ?? "";
		}

		public char CharAt (int index) => value [index];
		public int Length () => value.Length;
		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.Substring (start, end - start));
		/// <summary>
		/// A null argument sorts before this string and other objects compare by their text; Java's
		/// compareTo throws for both.
		/// </summary>
		public int CompareTo (Object o) => string.CompareOrdinal (value, o?.ToString ());

		public IEnumerator<char> GetEnumerator () => value.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public override bool Equals (Object obj) => obj is String s && s.value == value;
		public override bool Equals (object obj) => obj is String s && s.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public override string ToString () => value;
	}

	[Register ("java/lang/StringBuilder", DoNotGenerateAcw = true)]
	public sealed partial class StringBuilder : Object, ICharSequence
	{
		readonly global::System.Text.StringBuilder value;

		public StringBuilder (string text)
		{
			// Null gives an empty builder; Java's StringBuilder(String) throws.
			value = new global::System.Text.StringBuilder (text ?? "");
		}

		public char CharAt (int index) => value [index];
		public int Length () => value.Length;
		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.ToString (start, end - start));

		public IEnumerator<char> GetEnumerator () => value.ToString ().GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public override string ToString () => value.ToString ();
	}
}
