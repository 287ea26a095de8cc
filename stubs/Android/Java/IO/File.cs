// Stand-in for Mono.Android's Java.IO.File and FileOutputStream: a path on this machine's disk,
// read and written with System.IO.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public partial class File : Java.Lang.Object
	{
		public static readonly string Separator = "/";

		public File (string pathname)
		{
			Path = pathname;
		}

		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath (Path);

		public bool Exists () => System.IO.File.Exists (Path) || Directory.Exists (Path);

		/// <summary>
		/// Deletes files only, so an empty directory gives false here, whereas Java's File.delete
		/// removes it.
		/// </summary>
		public bool Delete ()
		{
			if (!System.IO.File.Exists (Path))
				return false;
			System.IO.File.Delete (Path);
			return true;
		}

		public bool Mkdirs ()
		{
			if (Directory.Exists (Path))
				return false;
			Directory.CreateDirectory (Path);
			return true;
		}

		/// <summary>
		/// The prefix is not checked here, while Java's createTempFile throws for a prefix shorter
		/// than three characters.
		/// </summary>
		public static File CreateTempFile (string prefix, string suffix)
		{
			var path = System.IO.Path.Combine (System.IO.Path.GetTempPath (), prefix + Guid.NewGuid ().ToString ("N") + (suffix ?? ".tmp"));
			System.IO.File.WriteAllBytes (path, Array.Empty<byte> ());
			return new File (path);
		}

		public override string ToString () => Path;
	}

	[Register ("java/io/OutputStream", DoNotGenerateAcw = true)]
	public abstract partial class OutputStream : Java.Lang.Object
	{
		public abstract void Write (byte[] buffer, int offset, int count);
		public virtual void Write (byte[] buffer) => Write (buffer, 0, buffer.Length);
		public virtual void Close () { }
	}

	[Register ("java/io/FileOutputStream", DoNotGenerateAcw = true)]
	public partial class FileOutputStream : OutputStream
	{
		readonly string path;

		public FileOutputStream (File file)
			: this (file.Path)
		{
		}

		public FileOutputStream (string name)
		{
			path = name;
			System.IO.File.WriteAllBytes (path, Array.Empty<byte> ());
		}

		public override void Write (byte[] buffer, int offset, int count)
		{
			using var stream = new FileStream (path, FileMode.Append, FileAccess.Write);
			stream.Write (buffer, offset, count);
		}
	}
}
