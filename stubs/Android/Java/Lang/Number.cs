// Stand-in for Mono.Android's boxed Java values (Java.Lang.Number, Integer, Long, Float, Double,
// Boolean): each holds its managed value.
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract partial class Number : Object
	{
		protected Number ()
		{
		}

		public abstract double DoubleValue ();
		public virtual int IntValue () => (int) DoubleValue ();
		public virtual long LongValue () => (long) DoubleValue ();
		public virtual float FloatValue () => (float) DoubleValue ();
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed partial class Integer : Number, IComparable
	{
		readonly int value;

		public Integer (int value)
		{
			this.value = value;
		}

		public override int IntValue () => value;
		public override long LongValue () => value;
		public override double DoubleValue () => value;
		/// <summary>
		/// Any Number is accepted and compared through IntValue, as in Long, Float and Double
		/// below; Java's compareTo takes only its own type.
		/// </summary>
		public int CompareTo (Object o) => value.CompareTo (((Number) o).IntValue ());
		public override bool Equals (object obj) => obj is Integer i && i.value == value;
		public override int GetHashCode () => value;
		public override string ToString () => value.ToString ();
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed partial class Long : Number, IComparable
	{
		readonly long value;

		public Long (long value)
		{
			this.value = value;
		}

		public override int IntValue () => (int) value;
		public override long LongValue () => value;
		public override double DoubleValue () => value;
		public int CompareTo (Object o) => value.CompareTo (((Number) o).LongValue ());
		public override bool Equals (object obj) => obj is Long l && l.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public override string ToString () => value.ToString ();
	}

	[Register ("java/lang/Float", DoNotGenerateAcw = true)]
	public sealed partial class Float : Number, IComparable
	{
		readonly float value;

		public Float (float value)
		{
			this.value = value;
		}

		public override float FloatValue () => value;
		public override double DoubleValue () => value;
		public int CompareTo (Object o) => value.CompareTo (((Number) o).FloatValue ());
		/// <summary>
		/// 0.0 and -0.0 are equal here because float.Equals compares values; Java's Float.equals
		/// compares bits and tells them apart.
		/// </summary>
		public override bool Equals (object obj) => obj is Float f && f.value.Equals (value);
		public override int GetHashCode () => value.GetHashCode ();
		/// <summary>
		/// Whole values print without Java's trailing ".0", so 1 gives "1", not "1.0"; Double does
		/// the same.
		/// </summary>
		public override string ToString () => value.ToString (global::System.Globalization.CultureInfo.InvariantCulture);
	}

	[Register ("java/lang/Double", DoNotGenerateAcw = true)]
	public sealed partial class Double : Number, IComparable
	{
		readonly double value;

		public Double (double value)
		{
			this.value = value;
		}

		public override double DoubleValue () => value;
		public int CompareTo (Object o) => value.CompareTo (((Number) o).DoubleValue ());
		public override bool Equals (object obj) => obj is Double d && d.value.Equals (value);
		public override int GetHashCode () => value.GetHashCode ();
		public override string ToString () => value.ToString (global::System.Globalization.CultureInfo.InvariantCulture);
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed partial class Boolean : Object, IComparable
	{
		public static readonly Boolean True = new Boolean (true);
		public static readonly Boolean False = new Boolean (false);

		readonly bool value;

		public Boolean (bool value)
		{
			this.value = value;
		}

		public bool BooleanValue () => value;
		public int CompareTo (Object o) => value.CompareTo (((Boolean) o).value);
		public override bool Equals (object obj) => obj is Boolean b && b.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public override string ToString () => value ? "true" : "false";
	}
}
