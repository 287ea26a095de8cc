// Stand-in for Mono.Android's Java.Util (Locale, IEnumeration) and Java.Util.Concurrent (IExecutor,
// IExecutorService, Executors): managed equivalents.
using Android.Runtime;
using Java.Interop;

namespace Java.Util
{
	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed partial class Locale : Java.Lang.Object
	{
		public Locale (string language, string country)
		{
			// Null parts become empty; Java's Locale constructor throws on null.
			Language = (language ?? "").ToLowerInvariant ();
			Country = (country ?? "").ToUpperInvariant ();
		}

		/// <summary>
		/// Starts as es_ES whatever the host culture, not the system locale as on a device.
		/// </summary>
		public static Locale Default { get; set; } = new Locale ("es", "ES");

		public string Language { get; }
		public string Country { get; }

		public override bool Equals (object obj) => obj is Locale l && l.Language == Language && l.Country == Country;
		public override int GetHashCode () => ToString ().GetHashCode ();
		public override string ToString () => Country.Length == 0 ? Language : Language + "_" + Country;
	}
}

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/Executor", DoNotGenerateAcw = true)]
	public partial interface IExecutor : IJavaObject, IJavaPeerable
	{
		void Execute (Java.Lang.IRunnable command);
	}

	[Register ("java/util/concurrent/ExecutorService", DoNotGenerateAcw = true)]
	public partial interface IExecutorService : IExecutor
	{
		void Shutdown ();
	}

	[Register ("java/util/concurrent/Executors", DoNotGenerateAcw = true)]
	public partial class Executors : Java.Lang.Object
	{
		public static IExecutorService NewSingleThreadExecutor () => new SingleThreadExecutor ();

		// One worker at a time: each command runs after the one before it, off the caller's thread.
		sealed class SingleThreadExecutor : Java.Lang.Object, IExecutorService
		{
			Task last = Task.CompletedTask;

			public void Execute (Java.Lang.IRunnable command)
			{
				lock (this)
					last = last.ContinueWith (_ => command.Run (), TaskScheduler.Default);
			}

			/// <summary>
			/// Does nothing, so commands given later still run, where Java rejects them after
			/// shutdown.
			/// </summary>
			public void Shutdown ()
			{
			}
		}
	}
}

namespace Java.Util
{
	[Register ("java/util/Enumeration", DoNotGenerateAcw = true)]
	public partial interface IEnumeration : IJavaObject, IJavaPeerable
	{
		bool HasMoreElements { get; }
		Java.Lang.Object NextElement ();
	}

	// An enumeration over a managed sequence (what KeyStore.Aliases hands out).
	sealed class ListEnumeration : Java.Lang.Object, IEnumeration
	{
		readonly IEnumerator<Java.Lang.Object> items;
		bool hasNext;

		public ListEnumeration (IEnumerable<Java.Lang.Object> items)
		{
			this.items = items.ToList ().GetEnumerator ();
			hasNext = this.items.MoveNext ();
		}

		public bool HasMoreElements => hasNext;

		public Java.Lang.Object NextElement ()
		{
			if (!hasNext)
				throw new NoSuchElementException ();
			var current = items.Current;
			hasNext = items.MoveNext ();
			return current;
		}
	}

	[Register ("java/util/NoSuchElementException", DoNotGenerateAcw = true)]
	public partial class NoSuchElementException : Java.Lang.RuntimeException
	{
		public NoSuchElementException () { }
	}
}
