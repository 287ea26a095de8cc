// Stand-in for Mono.Android's Java.Interop.TypeManager, the Java-name to managed-type map.
// With no Java VM, a package registration needs no keeping; a lookup finds the managed type named
// for a Java type.
namespace Java.Interop
{
	public static partial class TypeManager
	{
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
		}

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var mapping in mappings) {
				var parts = mapping.Split (':');
				if (parts.Length == 2 && parts [0] == javaType)
					return parts [1];
			}
			return null;
		}
	}
}
