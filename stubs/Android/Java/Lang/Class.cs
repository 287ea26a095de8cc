// Stand-in for Mono.Android's Java.Lang.Class. The Java name of a bound type is its [Register]
// name; a managed subclass gets a generated "crc64<hash>.<TypeName>" name as on a device.
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed partial class Class : Object
	{
		Class (Type type)
		{
			Type = type;
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null)
				Name = register.Name.Replace ('/', '.');
			else
				Name = "crc64" + Fnv (type.Namespace ?? "").ToString ("x16") + "." + type.Name;
		}

		static ulong Fnv (string text)
		{
			ulong hash = 14695981039346656037;
			foreach (var c in text)
				hash = (hash ^ c) * 1099511628211;
			return hash;
		}

		internal Type Type { get; }

		public string Name { get; }

		public static Class FromType (Type type)
		{
			return new Class (type);
		}

		public override string ToString ()
		{
			return "class " + Name;
		}
	}
}
